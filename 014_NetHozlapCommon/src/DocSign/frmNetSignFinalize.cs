// The signing dialogs that DocSignTask.SignForNetCourt opens (written from that caller): frmNetSignFinalize asks what to do
// with the new .sgn file, frmAlert shows a failure message.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetHozlapCommon.UIMotions.UISignDoc
{
    public class frmNetSignFinalize : Form
    {
        public enum FinalizeResult { Copy, CopyAndWeb, SaveAs, ShowFilePreview, ShowFolder }

        public FinalizeResult Result { get; private set; }

        public frmNetSignFinalize()
        {
            Text = "החתימה הושלמה";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(320, 250);
            var choices = new[] {
                (FinalizeResult.Copy, "העתק נתיב קובץ החתימה"),
                (FinalizeResult.CopyAndWeb, "העתק נתיב ופתח את אתר נט המשפט"),
                (FinalizeResult.SaveAs, "שמור בשם..."),
                (FinalizeResult.ShowFilePreview, "הצג את הקובץ"),
                (FinalizeResult.ShowFolder, "פתח את התיקייה") };
            for (int i = 0; i < choices.Length; i++)
            {
                var pick = choices[i].Item1;
                var btn = new Button { Text = choices[i].Item2, Bounds = new Rectangle(20, 15 + i * 45, 280, 35), Name = "btn" + pick };
                btn.Click += (s, e) => { Result = pick; DialogResult = DialogResult.OK; };
                Controls.Add(btn);
            }
        }
    }

    public class frmAlert : Form
    {
        public frmAlert(string message)
        {
            Text = "שגיאה";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 150);
            Controls.Add(new Label { Text = message, Bounds = new Rectangle(15, 15, 330, 80), Name = "lblMessage" });
            var ok = new Button { Text = "אישור", Bounds = new Rectangle(140, 105, 80, 30), DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
