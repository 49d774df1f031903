// TextBoxEX: a TextBox that shows a watermark (hint) while it is empty and not focused (written here: in no file of the tree).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataUI.InputData
{
    public class TextBoxEX : TextBox
    {
        readonly Label waterMark = new Label { Dock = DockStyle.Fill, BackColor = Color.Transparent, ForeColor = Color.Gray, Visible = false };

        public TextBoxEX()
        {
            Controls.Add(waterMark);
            waterMark.Click += (s, e) => Focus();
        }

        public string WaterMarkText { get { return waterMark.Text; } set { waterMark.Text = value; ShowWaterMark(); } }
        public Color WaterMarkColor { get { return waterMark.ForeColor; } set { waterMark.ForeColor = value; } }

        void ShowWaterMark()
        {
            waterMark.Visible = !string.IsNullOrEmpty(waterMark.Text) && TextLength == 0 && !Focused;
            waterMark.TextAlign = RightToLeft == RightToLeft.Yes ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); ShowWaterMark(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); ShowWaterMark(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); ShowWaterMark(); }
    }
}
