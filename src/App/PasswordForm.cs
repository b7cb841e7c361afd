/*
 * A modal password dialog. OK and Cancel close it with their DialogResult, Enter and Escape press
 * them, and GetPassword returns the text typed, masked and capped at 8 characters.
 */
using System;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// Asks for the password of a configuration file that did not open with the one it was
    /// tried with.
    /// </summary>
    internal class PasswordForm : Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private Label labPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public PasswordForm()
        {
            InitializeComponent();
        }

        public string GetPassword()
        {
            return txtPassword.Text;
        }

        private void FormLoad(object sender, EventArgs e)
        {
            // These localized texts replace the design-time texts set in InitializeComponent.
            Text = Localization.Translate(4866);
            labPassword.Text = Localization.Translate(4866);
            btnOK.Text = Localization.Translate(5120);
            btnCancel.Text = Localization.Translate(5121);
            // The box is emptied on every load, so a form shown again does not keep the last
            // entry.
            txtPassword.Text = string.Empty;
            txtPassword.Focus();
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            labPassword = new Label();
            txtPassword = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.Controls.Add(labPassword, 0, 0);
            tableLayoutPanel1.Controls.Add(txtPassword, 1, 0);
            tableLayoutPanel1.Controls.Add(btnOK, 0, 1);
            tableLayoutPanel1.Controls.Add(btnCancel, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(10);
            tableLayoutPanel1.RowCount = 2;

            labPassword.Anchor = AnchorStyles.Right;
            labPassword.AutoSize = true;
            labPassword.Name = "labPassword";
            labPassword.Text = "编程密码：";

            txtPassword.MaxLength = 8;
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new System.Drawing.Size(120, 21);
            txtPassword.UseSystemPasswordChar = true;

            btnOK.DialogResult = DialogResult.OK;
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";

            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";

            AcceptButton = btnOK;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = btnCancel;
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PasswordForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(FormLoad);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
