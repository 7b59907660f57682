// Stand-in for the control processor's runtime (Crestron.SimplSharp): only the members that the
// module calls, handed on to System.Threading.
using System.Threading;

namespace Crestron.SimplSharp
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    public class CEvent
    {
        private readonly AutoResetEvent signal = new AutoResetEvent(false);

        public bool Set() { return signal.Set(); }
        public bool Reset() { return signal.Reset(); }
        public bool Wait(int timeOutInMs) { return signal.WaitOne(timeOutInMs); }
        public void Close() { signal.Close(); }
    }

    public class CMutex
    {
        private readonly Mutex mutex = new Mutex();

        public bool WaitForMutex() { return mutex.WaitOne(); }
        public void ReleaseMutex() { mutex.ReleaseMutex(); }
        public void Close() { mutex.Close(); }
    }
}
