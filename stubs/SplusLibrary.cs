// Stand-in for the control processor's SIMPL+ runtime (Crestron.Logos.SplusLibrary): the string
// type and the functions that the module calls.
using System;
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp;

namespace Crestron.Logos.SplusLibrary
{
    public class CrestronString
    {
        private readonly int capacity;
        private string text = "";

        public CrestronString(CrestronStringEncoding encoding, int capacity, SplusObject owner)
        {
            this.capacity = capacity;
        }

        public void UpdateValue(StringInput input)
        {
            text = input.Text.Length > capacity ? input.Text.Substring(0, capacity) : input.Text;
        }

        public override string ToString()
        {
            return text;
        }
    }

    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        // 0 when the whole strings are equal ignoring letter case, non-zero otherwise.
        public static int CompareStringsNoCase(CrestronString a, string b)
        {
            return string.Compare(a.ToString(), b, StringComparison.OrdinalIgnoreCase);
        }
    }
}
