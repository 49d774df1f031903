/*
 * Reads and writes string values under a subkey of the current-user hive, and shows a small modal
 * text-entry dialog. Both registry methods substitute TelveraPath when given an empty path, and
 * the write creates the subkey before setting the value. The dialog is independent of the registry
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing;

namespace NetHameshpatDll
{
    class RegClass
    {
        /// <summary>
        /// Default subkey, relative to the current-user hive. It is public and mutable, so
        /// reassigning it redirects every later empty-path call.
        /// </summary>
        public static string TelveraPath = "Software\\telrizo\\Telvera\\LM";        

        /// <summary>
        /// Reads a string value from the current-user hive, whatever the name says. An empty path
        /// falls back to TelveraPath. A missing key or value gives an empty string.
        /// </summary>
        public static string GetRegHKLM(string path, string key)
        {
            // path must not be null, because only a zero-length string takes the fallback.
            if (path.Length == 0)
                path = TelveraPath;
            RegistryKey HKU = Registry.CurrentUser;

            RegistryKey pKey = HKU.OpenSubKey(path);
            string s = "";
            if (pKey == null) return s;
            s = pKey.GetValue(key, "").ToString();

            return s;
        }

        /// <summary>
        /// Stores value as a string under key, replacing any existing value.
        /// </summary>
        public static void SetRegHKLM(string path, string key, string value)
        {
            if (path.Length == 0)
                path = TelveraPath;
            RegistryKey HKU = Registry.CurrentUser;
            // Opened writable, and created first if the subkey does not exist yet.
            RegistryKey pKey = HKU.CreateSubKey(path);
            pKey.SetValue(key, value);
        }

        /// <summary>
        /// Copies the text box back into value whichever button closes the form, so callers must
        /// check the returned DialogResult before trusting it.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value){
            
                Form form = new Form();
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button buttonOk = new Button();
                Button buttonCancel = new Button();

                form.Text = title;
                label.Text = promptText;
                textBox.Text = value;

                buttonOk.Text = "OK";
                buttonCancel.Text = "Cancel";
                buttonOk.DialogResult = DialogResult.OK;
                buttonCancel.DialogResult = DialogResult.Cancel;

                label.SetBounds(9, 20, 372, 13);
                textBox.SetBounds(12, 36, 372, 20);
                buttonOk.SetBounds(228, 72, 75, 23);
                buttonCancel.SetBounds(309, 72, 75, 23);

                label.AutoSize = true;
                textBox.Anchor |= AnchorStyles.Right;
                buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                form.ClientSize = new Size(396, 107);
                form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
                // Widens the form to fit an auto-sized label, with a minimum of 300 pixels. For
                // example, a label ending at x=450 gives a width of 460, and one ending at 200
                // gives 300.
                form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                // Enter triggers OK and Escape triggers Cancel, each closing the dialog with that
                // button's DialogResult.
                form.AcceptButton = buttonOk;
                form.CancelButton = buttonCancel;

                DialogResult dialogResult = form.ShowDialog();
                value = textBox.Text;
                return dialogResult;
            }
        
    }    
}
