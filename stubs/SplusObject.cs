// Stand-in for the control processor's SIMPL+ runtime: the module's base class, with only the
// members that the module calls and the signal lists through which the host finds its signals.
using System;
using System.Collections.Generic;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusObjects
{
    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public abstract class SplusObject
    {
        private readonly string instanceName;
        private SplusExecutionContext running;

        // Keyed by join number; the host reads these lists to reach the module's signals.
        public readonly Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        public readonly Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        public readonly Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();

        protected SplusStructureBase NVRAM;

        protected SplusObject(string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType)
        {
            instanceName = InstanceName;
        }

        public abstract object FunctionMain(object __obj__);
        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return running = new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return running = new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.Error.WriteLine("{0}: line {1}: {2}", instanceName, running == null ? 0 : running.SourceCodeLine, e);
        }

        protected void ObjectFinallyHandler()
        {
            running = null;
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
            running = null;
        }

        protected void MakeString(StringOutput output, string format, params object[] args)
        {
            output.Write(string.Format(format, args));
        }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int id, bool a, bool b) { }
    }

    // The module's NVRAM structure declares no field, so there is nothing to keep.
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner) { }

        public void PopulateCustomAttributeList(bool value) { }
    }
}
