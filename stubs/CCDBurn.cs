// Stand-in for CCDBurn, the disc recorder (a device): this machine has no recorder,
// so HasRecorder answers 0 and no burn happens.
using System;

namespace JalviTo
{
    public class CCDBurn : IDisposable
    {
        public int HasRecorder()
        {
            return 0;
        }

        public void ShowWizard(IntPtr hwnd)
        {
        }

        public void Dispose()
        {
        }
    }
}
