// Does the processor's part: starts the module, prints every output write, and sends each line of
// standard input as one change of the serial input at join 0.
using System;
using Crestron.SimplSharp;
using UserModule_DVRPRESETEMULATOR_V2_0;

var module = new UserModuleClass_DVRPRESETEMULATOR_V2_0("DVRPresetEmulator", "1", CrestronStringEncoding.eEncodingASCII);
module.LogosSplusInitialize();
module.LogosSimplSharpInitialize();
module.FunctionMain(null);

foreach (var output in module.m_DigitalOutputList)
{
    uint join = output.Key;
    output.Value.Written += value => Console.WriteLine($"digital output {join} = {value}");
}
foreach (var output in module.m_StringOutputList)
{
    uint join = output.Key;
    output.Value.Written += text => Console.WriteLine($"serial output {join} = {text}");
}

string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine($"serial input 0 = {line}");
    module.m_StringInputList[0].Change(line);
}
