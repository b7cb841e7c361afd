using System.Linq;

namespace App
{
    /// <summary> 
    /// Since Microsoft .NET Framework have not provide a GroupBox with middle caption.
    /// We get this class derived from basic GroupBox class to draw our requred style.
    /// </summary>
    internal class TitledGroupBox : System.Windows.Forms.GroupBox
    {
        /// <summary> 
        /// private arguments
        /// </summary>
        private System.Drawing.Color _lineColor;
        private System.Drawing.Brush _fontBrush;
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// constructor:
        /// </summary>
        public TitledGroupBox()
        {
            _lineColor = System.Drawing.SystemColors.GradientActiveCaption;
            _fontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        }

        /// <summary> 
        /// return the private var lineColor.
        /// </summary>     
        public System.Drawing.Color BorderColor()
        {
            return _lineColor;
        }

        public void SetBorderColor(System.Drawing.Color value)
        {
            _lineColor = value;
        }

        /// <summary> 
        /// override the OnPaint class to draw new style group box.
        /// </summary>     
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            //draw the caption text
            e.Graphics.DrawString(this.Text, this.Font, _fontBrush, 10.0F, 1.0F);
            //get the text width and height
            System.Drawing.SizeF sizeText = e.Graphics.MeasureString(this.Text, this.Font);

            //create a new Pen class used to draw lines.
            System.Drawing.Pen drawLinePen = new System.Drawing.Pen(_lineColor);
            //draw new lines
            //draw top first line
            e.Graphics.DrawLine(drawLinePen, (float)1, sizeText.Height / 2, (float)8, sizeText.Height / 2);
            //draw top second line
            e.Graphics.DrawLine(drawLinePen, (float)sizeText.Width + 8, sizeText.Height / 2, (float)(this.Width - 2), sizeText.Height / 2);
            //draw left third line
            e.Graphics.DrawLine(drawLinePen, (float)1, sizeText.Height / 2, (float)1, (float)(this.Height - 2));
            //draw right forth line
            e.Graphics.DrawLine(drawLinePen, (float)(this.Width - 2), sizeText.Height / 2, (float)(this.Width - 2), (float)(this.Height - 2));
            //draw bottom last line
            e.Graphics.DrawLine(drawLinePen, 1, this.Height - 2, this.Width - 2, this.Height - 2);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
