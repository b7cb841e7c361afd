/*
 * Placeholder page showing only a docked title label with the designer's default caption.
 */
using System.ComponentModel;
using System.Windows.Forms;

#pragma warning disable RCS1036, RCS1163, RCS1213, RCS1079, RCS1090, IDE0005, RCS1090, IDE1006

namespace App
{
    internal class BlankPage : UserControl
    {
        private IContainer components;
        private Label labTitle;

        /// <summary>
        /// The setter hands the text to Localization.SetLabelText; the getter always returns an
        /// empty string, never the label's text.
        /// </summary>
        public string Title
        {
            get
            {
                return string.Empty;
            }
            set
            {
                Localization.SetLabelText(labTitle, value);
            }
        }

        public BlankPage() => InitializeComponent();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labTitle = new Label();
            SuspendLayout();
            // 
            // labTitle
            // 
            labTitle.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            labTitle.Dock = DockStyle.Top;
            labTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            labTitle.Location = new System.Drawing.Point(0, 0);
            labTitle.Name = "labTitle";
            labTitle.Size = new System.Drawing.Size(263, 21);
            labTitle.TabIndex = 0;
            labTitle.Text = "空白页";
            labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BlankPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(labTitle);
            DoubleBuffered = true;
            Name = "BlankPage";
            Size = new System.Drawing.Size(263, 236);
            ResumeLayout(false);
        }
    }
}
