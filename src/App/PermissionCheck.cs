using System.Windows.Forms;
using MadWizard.WinUSBNet;

namespace App
{
    /// <summary>
    /// The gates in front of the File and Program actions and the radio dialogs. The program has
    /// no licence or trial check, so the plain gates always pass; the device gates need a radio.
    /// </summary>
    internal static class PermissionCheck
    {
        public static bool IsAllowed()
        {
            return true;
        }

        public static bool IsAuthorized()
        {
            return true;
        }

        public static bool IsAuthorized(Form owner, USBInterface device)
        {
            return CheckDevice(owner, device);
        }

        /// <summary>
        /// A transfer needs an open radio; without one the user is told it is not connected.
        /// </summary>
        public static bool CheckDevice(Form owner, USBInterface device)
        {
            if (device == null)
            {
                MessageHelper.ShowMessage(owner, Localization.Translate(5659));
                return false;
            }
            return true;
        }
    }
}
