// Stand-in for the MadWizard.WinUSBNet library's arrival/removal notifier. There are no device
// messages here: it looks for the stand-in radio twice a second and raises the events on the
// window's thread when it comes or goes.
using System;
using System.Windows.Forms;

namespace MadWizard.WinUSBNet
{
    public delegate void USBEventHandler(object sender, USBEvent e);

    public class USBEvent : EventArgs
    {
        internal USBEvent(string devicePath)
        {
            DevicePath = devicePath;
        }

        public string DevicePath { get; private set; }
    }

    public class USBNotifier
    {
        private readonly Timer timer;
        private bool present;

        public event USBEventHandler Arrival;

        public event USBEventHandler Removal;

        public USBNotifier(IntPtr windowHandle, Guid guid)
        {
            present = StandinRadio.IsPresent();
            timer = new Timer();
            timer.Interval = 500;
            timer.Tick += new EventHandler(Poll);
            timer.Start();
            Control window = Control.FromHandle(windowHandle);
            if (window != null)
            {
                window.HandleDestroyed += delegate { timer.Dispose(); };
            }
        }

        private void Poll(object sender, EventArgs e)
        {
            bool now = StandinRadio.IsPresent();
            if (now == present)
            {
                return;
            }
            present = now;
            USBEventHandler handler = now ? Arrival : Removal;
            if (handler != null)
            {
                handler(this, new USBEvent(StandinRadio.DevicePath));
            }
        }
    }
}
