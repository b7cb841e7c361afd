using System.Windows.Forms;
using Alerts;

namespace App
{
    /// <summary>
    /// The serial part of the write dialog: when ticked, the serial text is written to the radio
    /// before the configuration, and its number is counted up after each radio written.
    /// </summary>
    internal class IncrementSerialBox : UserControl
    {
        private CheckBox chkIncrement;
        private TextBox txtSerial;
        private DeviceSession session;

        public IncrementSerialBox()
        {
            chkIncrement = new CheckBox();
            txtSerial = new TextBox();
            chkIncrement.AutoSize = true;
            chkIncrement.Location = new System.Drawing.Point(3, 6);
            chkIncrement.Name = "chkIncrement";
            chkIncrement.Text = Localization.Translate(4869);
            txtSerial.Location = new System.Drawing.Point(3, 30);
            txtSerial.MaxLength = 16;
            txtSerial.Name = "txtSerial";
            txtSerial.Size = new System.Drawing.Size(160, 21);
            Controls.Add(chkIncrement);
            Controls.Add(txtSerial);
        }

        /// <summary>
        /// Shows the serial number (the device ID) of the configuration being written.
        /// </summary>
        public void Bind(DeviceSession session)
        {
            this.session = session;
            SetSerialText(session.GetHeader().GetRadioId().ToString());
        }

        public void SetPendingIncrementCheck(bool value)
        {
            chkIncrement.Checked = value;
        }

        public void SetSerialText(string value)
        {
            txtSerial.Text = value;
        }

        public bool TryGetSerialText(out string text)
        {
            text = txtSerial.Text.Trim();
            return chkIncrement.Checked && text.Length > 0;
        }

        /// <summary>
        /// When ticked, the next radio gets the next serial number: past 16776415 it starts again
        /// at 1, as the device ID's range ends there.
        /// </summary>
        public void IncrementSerial()
        {
            if (chkIncrement.Checked && session != null)
            {
                int serial = session.GetHeader().GetRadioId() + 1;
                if (serial > 16776415)
                {
                    serial = 1;
                }
                session.GetHeader().SetRadioId(serial);
                SetSerialText(serial.ToString());
            }
        }
    }
}
