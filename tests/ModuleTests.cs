/*
 * Drives the module as the processor would and checks the exact sequence of writes it makes to its
 * outputs. xUnit builds a new instance for each test, so every test starts with a fresh module and
 * an empty record. Each test feeds one change into serial input 0 and compares the whole record.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;
using UserModule_DVRPRESETEMULATOR_V2_0;
using Xunit;

public class ModuleTests
{
    private readonly UserModuleClass_DVRPRESETEMULATOR_V2_0 module =
        new UserModuleClass_DVRPRESETEMULATOR_V2_0("DVR", "1", CrestronStringEncoding.eEncodingASCII);
    /// <summary>
    /// Writes are recorded in order as "digital join = value" or "serial 0 = text", so assertions
    /// check order as well as content.
    /// </summary>
    private readonly List<string> writes = new List<string>();

    // Joins the module as the processor does and records every write to an output.
    public ModuleTests()
    {
        module.LogosSplusInitialize();
        module.LogosSimplSharpInitialize();
        module.FunctionMain(null);
        foreach (var output in module.m_DigitalOutputList)
        {
            uint join = output.Key;
            output.Value.Written += value => writes.Add($"digital {join} = {value}");
        }
        module.m_StringOutputList[0].Written += text => writes.Add($"serial 0 = {text}");
    }

    [Theory]
    [InlineData("espn", 2)]
    [InlineData("cnbc world", 26)]
    public void KnownNameInAnyCasePulsesItsChannel(string request, int join)
    {
        module.m_StringInputList[0].Change(request);
        // A pulse shows up as two writes, 1 then 0, because the stub output raises Written on
        // every set.
        Assert.Equal(new[] { $"digital {join} = 1", $"digital {join} = 0" }, writes);
    }

    [Theory]
    [InlineData("ESPN ")]
    [InlineData("")]
    public void UnknownNameWritesMessageThenPulsesError(string request)
    {
        module.m_StringInputList[0].Change(request);
        Assert.Equal(new[] { $"serial 0 = Invalid channel received.  '{request}'", "digital 1 = 1", "digital 1 = 0" }, writes);
    }

    [Fact]
    public void RequestWhileBusyWritesNothing()
    {
        module.m_DigitalOutputList[0].Value = 1;
        // Drops the record of the write just above, which the stub reports as well.
        writes.Clear();
        module.m_StringInputList[0].Change("ESPN");
        Assert.Empty(writes);
    }

    [Fact]
    public void PublicHelpers()
    {
        Assert.Equal(1, module.IsNull(null));
        Assert.Equal(0, module.IsNull(module));

        var signal = new UserModuleClass_DVRPRESETEMULATOR_V2_0.__CEvent__();
        // Wait returns 0 on timeout; after Set it returns 1.
        Assert.Equal(0, signal.Wait(0));
        signal.Set();
        Assert.Equal(1, signal.Wait(0));

        var mutex = new UserModuleClass_DVRPRESETEMULATOR_V2_0.__CMutex__();
        Assert.Equal(1, mutex.WaitForMutex());
        mutex.ReleaseMutex();
    }
}
