/*
 * Signs documents through two signer classes and, for the court path, drives the user interface
 * around the signing. GetSignDoc hands a file path to SignerNetHozlap and returns its result
 * string. SignForNetCourt shows a wait screen, signs the source file into a dated folder under the
 * user's Documents, hides the wait screen, and then lets the user choose what to do with the
 * resulting .sgn file through a finalize dialog. Any failure in that flow ends in an alert dialog
 * and an error-log entry rather than an exception for the caller.
 */
using NetHozlapCommon.DocSign;
using NetHozlapCommon.Shared;
using NetHozlapCommon.TaskHelper;
using NetHozlapCommon.UImotion;
using NetHozlapCommon.UImotion.UIOpenMotion;
using System;
using System.IO;
using System.Windows.Forms;

namespace NetHozlapCommon.Task
{
    public class DocSignTask
    {
        /// <summary>
        /// Returns whatever SignerNetHozlap.Sign produces for the given path and adds no checks of
        /// its own.
        /// </summary>
        public static String GetSignDoc(String pathFile)
        {
            try
            {
                SignerNetHozlap ss = new SignerNetHozlap();
                // Any failure is logged and yields an empty string.
                String result = ss.Sign(pathFile);                
                return result;
            }
            catch (Exception errGeneral)
            {
                Helper.ErrLog(errGeneral);
                return String.Empty;
            }
        }

        public static void SignForNetCourt(string sourceFile)
        {
            try
            {
                WaitScreenMaker.Show("מאתחל חתימה לנט המשפט...");
                WaitScreenMaker.SetSmallCaption("חותם על קובץ לנט המשפט, אנא המתן...");
                DateTime dtNow = DateTime.Now;
                // Builds Documents\Legal NetSign\yyyy\MM\dd from the current local time, with
                // month and day padded to two digits, so a file signed on the 3rd of March lands
                // under ...\03\03.
                string DirTarget = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Legal NetSign", dtNow.Year.ToString(), dtNow.Month.ToString("00"), dtNow.Day.ToString("00"));

                FileIO.CreateDirecotrySafe(DirTarget);

                // From here DirTarget holds the full output path: the source name without its
                // extension plus .sgn, so report.docx is signed to report.sgn inside that day
                // folder.
                DirTarget = Path.Combine(DirTarget, Path.GetFileNameWithoutExtension(sourceFile) + ".sgn");
                SignerNetCourt NCsigner = new SignerNetCourt();

                // A false return from the signer becomes an exception, so it reaches the same
                // alert-and-log handling as any other failure.
                if (!NCsigner.Sign(sourceFile, DirTarget))
                {
                    throw new Exception("החתימה נכשלה. נסה שנית מאוחר יותר");
                }

                WaitScreenMaker.Hide();

                FileInfo FISignature = new FileInfo(DirTarget);

                UIMotions.UISignDoc.frmNetSignFinalize frm = new UIMotions.UISignDoc.frmNetSignFinalize();
                DialogResult ddr = frm.ShowDialog();
                UIMotions.UISignDoc.frmNetSignFinalize.FinalizeResult wayPicked = frm.Result;

                // Nothing happens unless the dialog closes with OK; the picked Result is read
                // beforehand but only acted on here.
                if (ddr == DialogResult.OK)
                {
                    switch (wayPicked)
                    {
                        case UIMotions.UISignDoc.frmNetSignFinalize.FinalizeResult.Copy:
                            Clipboard.SetText(FISignature.FullName);
                            break;
                        case UIMotions.UISignDoc.frmNetSignFinalize.FinalizeResult.CopyAndWeb:
                            Clipboard.SetText(FISignature.FullName);
                            // The web page is opened through FileIO.ShowFolder, which here
                            // receives a web address instead of a folder.
                            FileIO.ShowFolder("http://www.court.gov.il/NGCS.Web.Site/HomePage.aspx");
                            break;
                        case UIMotions.UISignDoc.frmNetSignFinalize.FinalizeResult.SaveAs:
                            SaveFileDialog dlg = new SaveFileDialog();

                            dlg.FileName = FISignature.Name;
                            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                            dlg.Filter = "Digital signature Net (*.sgn)|*.sgn|All Files (*.*)|*.*";
                            dlg.FilterIndex = 1;

                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                // The copy overwrites any existing file at the chosen path, and
                                // the signature also stays in the dated folder.
                                FISignature.CopyTo(dlg.FileName, true);
                            }
                            break;
                        case UIMotions.UISignDoc.frmNetSignFinalize.FinalizeResult.ShowFilePreview:
                            FileIO.ShowFolder(FISignature.FullName);
                            break;
                        case UIMotions.UISignDoc.frmNetSignFinalize.FinalizeResult.ShowFolder:
                            FileIO.ShowFolder(FISignature.Directory.FullName);
                            break;
                    }
                }
            }
            catch (Exception errGeneral)
            {
                // The wait screen is hidden here as well because the failure may happen before it
                // was hidden in the normal path; as there, it goes before the dialog opens.
                WaitScreenMaker.Hide();
                UIMotions.UISignDoc.frmAlert alert = new UIMotions.UISignDoc.frmAlert(errGeneral.Message);
                alert.ShowDialog();
                Helper.ErrLog(errGeneral);
            }
        }
    }
}
