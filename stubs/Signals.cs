// Stand-in for the control processor's SIMPL+ runtime: the signals that join the module to the
// host, with only the members the module calls and the hooks through which the host drives them.
using System;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
    }

    public class InputChangeHandlerWrapper
    {
        internal readonly Func<object, object> Handler;

        // The module passes false as the flag; nothing here depends on it.
        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag)
        {
            Handler = handler;
        }
    }

    public class DigitalOutput
    {
        private ushort value;

        // Raised on every write, so that the host sees a pulse of 1 then 0 within one handler.
        public event Action<ushort> Written;

        public DigitalOutput(uint join, SplusObject owner) { }

        public ushort Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Written?.Invoke(value);
            }
        }
    }

    public class StringOutput
    {
        // Raised on every write of the output's text.
        public event Action<string> Written;

        public StringOutput(uint join, SplusObject owner) { }

        internal void Write(string text)
        {
            Written?.Invoke(text);
        }
    }

    public class StringInput
    {
        private readonly int maxLength;

        public readonly List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        internal string Text { get; private set; } = "";

        public StringInput(uint join, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        // For the host: one change of the input, cut to its maximum length, then each handler in
        // the order it was added.
        public void Change(string text)
        {
            Text = text.Length > maxLength ? text.Substring(0, maxLength) : text;
            foreach (InputChangeHandlerWrapper wrapper in OnSerialChange)
                wrapper.Handler(new SignalEventArgs());
        }
    }

    public class InOutArray<T>
    {
        private readonly T[] items;

        public InOutArray(int count, SplusObject owner)
        {
            items = new T[count];
        }

        // Indexed from 1 to count.
        public T this[uint index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }
    }
}
