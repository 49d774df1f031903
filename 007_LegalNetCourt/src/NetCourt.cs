/*
 * Fetches court-case data through NetHameshpatDll request objects, which
 * NetMishpatDataAdaptor.Fill populates, and writes each returned record into a late-bound COM
 * object created from the ProgID MasTelveraJumper.TelveraJumper. A full run starts in
 * GetDataFromNetCourtALL. It resolves the active court-number list and lawyer ID once, then runs
 * one stage per data type in a fixed order, and each stage walks the list case by case in
 * GetDataFromNetCourt. For every case, SetCaseNum loads the shared _CaseNum, _NumeratorID,
 * _PreviousCID, _PreviousTypeID and _CaseTypeID fields, and the stage's Sync* method builds its
 * request from them, so SetCaseNum must run before each Sync* call. Progress leaves through three
 * optional delegates. StopFlag and IsSyncInProgress let other code halt a run between cases, or
 * wait for it to end.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;

namespace LegalNetCourt
{
    public partial class NetCourt
    {
        /// <summary>
        /// Cooperative cancel flag. GetDataFromNetCourtALL checks it before each stage, and
        /// GetDataFromNetCourt checks it before each case. Dispose sets it, and so does SyncPleas
        /// when the server answers HTTP 403. Nothing in this class clears it once it is set, so
        /// later runs on the same instance skip their work.
        /// </summary>
        public bool StopFlag;
        /// <summary>
        /// True only while GetDataFromNetCourtALL is running. WaitForSyncProgressToStop polls it.
        /// GetDataFromNetCourtALL clears it on both of its return paths.
        /// </summary>
        public bool IsSyncInProgress;
        /// <summary>
        /// Read through Conversions.ToBoolean by SyncProcess and SyncDecision. When true, those two
        /// fill their request from the file named by TestModeForResponseFileName instead of the
        /// normal Fill call.
        /// </summary>
        public object IsInTestModeForResponseFile;
        /// <summary>
        /// Converted with Conversions.ToString and passed to Fill as the response file, only when
        /// IsInTestModeForResponseFile is true.
        /// </summary>
        public object TestModeForResponseFileName;
        /// <summary>
        /// When non-empty, GetDataFromNetCourt ignores the whole case list and processes just this
        /// one court number. GetDataFromNetCourtALL resets it to an empty string at the end of a
        /// run.
        /// </summary>
        public string FilterCaseNumCourtNum;
        /// <summary>
        /// Folder that SaveDocument writes into. SetCaseNum stores it with one trailing backslash
        /// removed.
        /// </summary>
        private string _CasePath;
        /// <summary>
        /// Case ID passed as an argument to every Add* call on the COM object. SetCaseNum sets it.
        /// </summary>
        private int _CaseID;
        /// <summary>
        /// Court number sent in each request, after SetCaseNum has reduced it with CleanCourtNumNew
        /// or CleanCourtNumOld.
        /// </summary>
        private string _CaseNum;
        /// <summary>
        /// Set to 1 by SetCaseNum for dash-format numbers and to 2 for the other format.
        /// </summary>
        private int _CaseTypeID;
        /// <summary>
        /// SetCaseNum fills these two only for numbers without a dash. For dash-format numbers it
        /// leaves them empty.
        /// </summary>
        private string _PreviousCID;
        private string _PreviousTypeID;
        /// <summary>
        /// SetCaseNum fills this only for dash-format numbers, from the NewTypeID argument. It
        /// defaults to "1" when that argument is empty.
        /// </summary>
        private string _NumeratorID;
        /// <summary>
        /// Copied into every request's RunAsDemo. When true, GetDataFromNetCourt and TestMenuShow
        /// replace the lawyer ID with DEMO_LAW_TZ.
        /// </summary>
        private bool _RunAsDemo;
        /// <summary>
        /// Optional callbacks for the UI. They are invoked only through pEndBar and the two
        /// PUpdateBar overloads, which skip them when they are null.
        /// </summary>
        public EndProgress EndProgressSub;
        public ReportProgress ReportProgressSub;
        public ReportStatus ReportStatusSub;
        /// <summary>
        /// Lawyer ID used in place of the real one whenever demo mode is active.
        /// </summary>
        private string DEMO_LAW_TZ;
        /// <summary>
        /// Milliseconds GetDataFromNetCourt sleeps before each case. For example, a list of 20
        /// cases adds at least 30 seconds per stage.
        /// </summary>
        private int SLEEP_SPAN;

        /// <summary>
        /// Starts idle and not in demo or response-file test mode, with no case filter.
        /// </summary>
        public NetCourt()
        {
            this.StopFlag = false;
            this.IsSyncInProgress = false;

            this.IsInTestModeForResponseFile = false;
            this.TestModeForResponseFileName = false;
            this.FilterCaseNumCourtNum = string.Empty;

            this._RunAsDemo = false;
            this.DEMO_LAW_TZ = "033147588";
            this.SLEEP_SPAN = 1500;
        }

        /// <summary>
        /// Sets StopFlag so that a running sync loop ends at its next check. It also drops the
        /// three callbacks, so any later progress calls do nothing instead of reaching a released
        /// UI.
        /// </summary>
        public void Dispose()
        {
            this.StopFlag = true;
            this.EndProgressSub = null;
            this.ReportProgressSub = null;
            this.ReportStatusSub = null;
        }

        /// <summary>
        /// Blocks the calling thread, checking once a second, until IsSyncInProgress goes false. If
        /// called on the thread doing the sync, it would never return.
        /// </summary>
        private void WaitForSyncProgressToStop()
        {
            while (this.IsSyncInProgress)
            {
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Manual check of the sittings import. It creates and initializes the COM object, then
        /// calls SyncCaseSittings with it.
        /// </summary>
        public void TestCaseSittingImport()
        {
            object TOJ = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
            NewLateBinding.LateCall(TOJ, null, "init", new object[] { true }, null, null, null, true);
            NewLateBinding.LateGet(NewLateBinding.LateGet(TOJ, null, "bCase", new object[0], null, null, null), null, "GetCaseOwnerTZIDByCaseID", new object[] { 0 }, null, null, null).ToString();
            // Assigns the shared case fields directly rather than through SetCaseNum, so no regex
            // cleaning runs and _CaseTypeID and _CaseID keep their earlier values.
            this._CaseNum = "9623-06-18";
            this._PreviousTypeID = "";
            this._PreviousCID = "1";
            this._NumeratorID = "1";
            this.SyncCaseSittings(ref TOJ);
        }

        /// <summary>
        /// Manual check that sends a single sittings request for a fixed number with real
        /// (non-demo) settings.
        /// </summary>
        public void TestSoapRequest()
        {
            NetHameshpatDll.Requests.GetCaseSittingRequest req = new NetHameshpatDll.Requests.GetCaseSittingRequest("051525319");
            req.RunAsDemo = false;
            req.CaseNum = "11157-08-16";
            // Only the second CaseNum assignment is the one the request carries.
            req.CaseNum = "4020-02-19";
            req.PreviousCaseTypeID = "";
            req.PreviousCID = "1";
            req.NumeratorID = "2";
            this.PUpdateBar("בקשה למידע לדיונים בתיק הוכנה לשליחה לנט המשפט");
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            NetCourtDataAdaptor.Fill(req);
        }

        /// <summary>
        /// Passes an XML file name straight to the adaptor's TestXmlDocumentResponse.
        /// </summary>
        public void TestXmlFileDocumentResponse(string xmlFileName)
        {
            new NetHameshpatDll.NetMishpatDataAdaptor().TestXmlDocumentResponse(xmlFileName);
        }

        /// <summary>
        /// Runs certificate selection from CertificateClass, passing logMethod to it.
        /// </summary>
        public void TestCertificateSelection(Action<string> logMethod)
        {
            new NetHameshpatDll.CertificateClass().GetCertificate(logMethod);
        }

        /// <summary>
        /// Signs a temporary text file through the late-bound Sign method of SignerNetHozlap.
        /// </summary>
        public void TestCertificateSelectionWithPws(Action<string> logMethod)
        {
            NetHameshpatDll.SignTools.SignerNetHozlap signer = new NetHameshpatDll.SignTools.SignerNetHozlap();
            string testFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "netcourttest.txt");
            // AppendAllText creates the file if it is absent. Otherwise it adds "test" to the end
            // on each run, so the file grows across calls.
            System.IO.File.AppendAllText(testFile, "test");
            object[] signArgs = new object[] { testFile, logMethod };
            // Both arguments are offered for copy-back. After LateCall, each flag tells whether
            // that argument bound to a ByRef parameter, and only then is the possibly changed
            // value read back from signArgs.
            bool[] copyBack = new bool[] { true, true };
            NewLateBinding.LateCall(signer, null, "Sign", signArgs, null, null, copyBack, true);
            if (copyBack[0])
            {
                testFile = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(signArgs[0]), typeof(string));
            }
            if (copyBack[1])
            {
                logMethod = (Action<string>)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(signArgs[1]), typeof(Action<string>));
            }
        }

        /// <summary>
        /// Stores the raw command-line argument string in StaticVariables.CommandArgs for the
        /// library to read.
        /// </summary>
        public static void SetCommandArgs(string sArgs)
        {
            NetHameshpatDll.StaticVariables.CommandArgs = sArgs;
        }

        /// <summary>
        /// Clears the library's cached certificate temp-file path.
        /// </summary>
        public void ResetSyncProgressCertificate()
        {
            NetHameshpatDll.CertificateClass.LocalcertTempFile = string.Empty;
        }

        /// <summary>
        /// Status-line reporter. It does nothing when ReportStatusSub is unset, so sync code can
        /// report freely without a UI attached.
        /// </summary>
        private void PUpdateBar(string s)
        {
            if (this.ReportStatusSub != null)
            {
                this.ReportStatusSub(s);
            }
        }

        /// <summary>
        /// Progress reporter. GetDataFromNetCourt passes d as a percentage, from 0 to 100, of the
        /// case list done.
        /// </summary>
        private void PUpdateBar(double d, string s)
        {
            if (this.ReportProgressSub != null)
            {
                this.ReportProgressSub(d, s);
            }
        }

        /// <summary>
        /// Final-message reporter. GetDataFromNetCourt calls it when a stage's loop ends without
        /// StopFlag, and SyncPleas calls it on a certificate error.
        /// </summary>
        private void pEndBar(string s)
        {
            if (this.EndProgressSub != null)
            {
                this.EndProgressSub(s);
            }
        }

        /// <summary>
        /// Imports cases from a local list file without the network. The file is split into owner
        /// IDs and court entries, then handed to two StandAlone methods of the COM object's
        /// bNetCourt member. Any exception is swallowed without a message.
        /// </summary>
        public void ImportDataInStandAloneMode()
        {
            try
            {
                object ToJ = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
                NewLateBinding.LateCall(ToJ, null, "init", new object[] { true }, null, null, null, true);
                // When the COM object reports a silent connection error after init, only a message
                // box is shown and nothing is imported.
                if (Conversions.ToBoolean(NewLateBinding.LateGet(ToJ, null, "SilentDataConnectError", new object[0], null, null, null)))
                {
                    System.Windows.Forms.MessageBox.Show("TelveraJumper.Init.Connection ERROR", "נט המשפט");
                }
                else
                {
                    string sText = NetHameshpatDll.StaticVariables.GetLocalImportListFilePath();
                    // An empty path means the list file was not found. The message then shows the
                    // empty path after the file name.
                    if (string.IsNullOrEmpty(sText))
                    {
                        System.Windows.Forms.MessageBox.Show("ImportList.txt missing in \r\n" + sText, "נט המשפט");
                    }
                    else
                    {
                        // The file is split on '#'. For example, "A#B#C" gives CaseTZList "A" and
                        // CourtCaseAndDateList "B,C". A file with no '#' gives an empty court
                        // list, because string.Join then takes zero elements.
                        string[] casesInfoArray = LegalNetCourt.My.MyProject.Computer.FileSystem.ReadAllText(sText).Split(new char[] { '#' });
                        string CaseTZList = casesInfoArray[0];
                        string CourtCaseAndDateList = string.Join(",", casesInfoArray, 1, casesInfoArray.Length - 1);
                        object[] initArgs = new object[] { CaseTZList };
                        object netCourtInit = NewLateBinding.LateGet(ToJ, null, "bNetCourt", new object[0], null, null, null);
                        bool[] initCopyBack = new bool[] { true };
                        // CaseTZList is offered by reference. If the callee changes it, the new
                        // value is copied back and used for the merge below.
                        NewLateBinding.LateCall(netCourtInit, null, "StandAloneInitTZ", initArgs, null, null, initCopyBack, true);
                        if (initCopyBack[0])
                        {
                            CaseTZList = Conversions.ToString(RuntimeHelpers.GetObjectValue(initArgs[0]));
                        }
                        // The third argument, true, is not offered for copy-back (its flag is
                        // false). The first two are read back after the call.
                        object[] mergeArgs = new object[] { CourtCaseAndDateList, CaseTZList, true };
                        object netCourtMerge = NewLateBinding.LateGet(ToJ, null, "bNetCourt", new object[0], null, null, null);
                        bool[] mergeCopyBack = new bool[] { true, true, false };
                        NewLateBinding.LateCall(netCourtMerge, null, "StandAloneMergeCases", mergeArgs, null, null, mergeCopyBack, true);
                        if (mergeCopyBack[0])
                        {
                            CourtCaseAndDateList = Conversions.ToString(RuntimeHelpers.GetObjectValue(mergeArgs[0]));
                        }
                        if (mergeCopyBack[1])
                        {
                            CaseTZList = Conversions.ToString(RuntimeHelpers.GetObjectValue(mergeArgs[1]));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are recorded and then cleared, so the caller never learns that the import
                // failed.
                ProjectData.SetProjectError(e);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Turns demo mode on for later requests. Nothing in this class turns it off, except
        /// TestMenuShow.
        /// </summary>
        public void SetRunAsDemo()
        {
            this._RunAsDemo = true;
        }

        /// <summary>
        /// Sets the numerator ID directly. A later SetCaseNum call overwrites it.
        /// </summary>
        public void SetNumaratorID(string nID)
        {
            this._NumeratorID = nID;
        }

        /// <summary>
        /// Loads the shared per-case fields that every Sync* request reads. Any number containing
        /// "-" is treated as the new format, and any other number as the old format. casePath must
        /// not be null, because EndsWith is called on it.
        /// </summary>
        public void SetCaseNum(int caseID, string casePath, string CourtCaseNum, string NewTypeID, string CourtID, string PrevTypeID)
        {
            this._CaseID = caseID;
            this._CasePath = casePath;
            // Only one trailing backslash is removed. For example, "C:\Cases\12\" becomes
            // "C:\Cases\12".
            if (this._CasePath.EndsWith(@"\"))
            {
                this._CasePath = this._CasePath.Substring(0, this._CasePath.Length - 1);
            }
            // All four ID fields are cleared first, so nothing from the previous case can leak
            // into a request for this one.
            this._CaseNum = "";
            this._NumeratorID = "";
            this._PreviousCID = "";
            this._PreviousTypeID = "";
            this._CaseNum = CourtCaseNum;
            if (_CaseNum.Contains("-"))
            {
                // An empty or null NewTypeID falls back to "1". GetDataFromNetCourt passes a
                // short's ToString here, which is never empty.
                if (string.IsNullOrEmpty(NewTypeID))
                {
                    NewTypeID = "1";
                }
                if (NewTypeID.Length == 0)
                {
                    NewTypeID = "1";
                }
                this._NumeratorID = NewTypeID;
                // For example, "ת"א 1234-05-19" becomes "1234-05-19". If the dash pattern is not
                // found, the regex result is an empty string and _CaseNum becomes empty.
                this._CaseNum = this.CleanCourtNumNew(this._CaseNum);
                this._CaseTypeID = 1;
            }
            else
            {
                // The old format carries a court ID and a previous type ID instead of a numerator.
                // GetDataFromNetCourt passes "0" and the case-type ID from the COM object here.
                this._PreviousCID = CourtID;
                this._PreviousTypeID = PrevTypeID;
                this._CaseNum = this.CleanCourtNumOld(this._CaseNum);
                this._CaseTypeID = 2;
            }
        }

        /// <summary>
        /// Returns the first digits-dash-digits-dash-digits run in sNum, or an empty string when
        /// there is none. For example, "x 4020-02-19 y" gives "4020-02-19", and "1-2" gives "".
        /// Each digit group may be empty, so "--" also matches.
        /// </summary>
        public string CleanCourtNumNew(string sNum)
        {
            // A new Regex is built with the Compiled option on every call, so each call pays the
            // compile cost.
            Regex regex = new Regex(@"\d*\-\d*\-\d*", RegexOptions.CultureInvariant | RegexOptions.Compiled);
            return regex.Match(sNum).Value;
        }

        /// <summary>
        /// Returns the first digits-slash-digits run, where the slash may be forward or back. For
        /// example, "תיק 1234/05" gives "1234/05" and "12\07" gives "12\07". It returns "" when no
        /// slash is present.
        /// </summary>
        public string CleanCourtNumOld(string sNum)
        {
            Regex regex = new Regex(@"\d*(?:\\|\/)\d*", RegexOptions.CultureInvariant | RegexOptions.Compiled);
            return regex.Match(sNum).Value;
        }

        /// <summary>
        /// Stores the lawyer ID through a new StaticVariables instance and always returns true. The
        /// sync methods call it before each run so that requests go out under that ID.
        /// </summary>
        public bool SetLawyerID(string sID)
        {
            new NetHameshpatDll.StaticVariables().SetUserID(sID);
            return true;
        }

        /// <summary>
        /// Ensures the request and response folders exist, then shows the library's settings in one
        /// message box. A folder-creation failure shows its own message, and the settings box still
        /// appears.
        /// </summary>
        public void ShowVars()
        {
            System.Text.StringBuilder idList = new System.Text.StringBuilder();

            try
            {
                System.IO.Directory.CreateDirectory(NetHameshpatDll.StaticVariables.RequestPath);
                System.IO.Directory.CreateDirectory(NetHameshpatDll.StaticVariables.ResponsePath);
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Interaction.MsgBox("יצירת תיקיות קבצים נכשלה", MsgBoxStyle.OkOnly, null);
                ProjectData.ClearProjectError();
            }

            // One "name = value" line per setting, in the order shown, for a quick look at the
            // active configuration.
            idList.AppendLine("NetCertStore = " + NetHameshpatDll.StaticVariables.GetCertGetType());
            idList.AppendLine("RequestPath = " + NetHameshpatDll.StaticVariables.RequestPath);
            idList.AppendLine("ResponsePath = " + NetHameshpatDll.StaticVariables.ResponsePath);
            idList.AppendLine("CertPath = " + NetHameshpatDll.StaticVariables.CertPath);
            idList.AppendLine("conStr = " + NetHameshpatDll.StaticVariables.conStr);
            Interaction.MsgBox(idList.ToString(), MsgBoxStyle.Information, null);
        }

        public void ShowCaseListFolder()
        {
            NetHameshpatDll.StaticVariables.ShowCaseListFolder();
        }

        public string GetCaseListFiles(int iType)
        {
            string result = null;
            return result;
        }

        /// <summary>
        /// Number of case-list marker files. GetDataFromNetCourtALL treats zero as a fresh run and
        /// downloads documents first.
        /// </summary>
        public int CountCaseListFiles()
        {
            return NetHameshpatDll.StaticVariables.CountCaseListFiles();
        }

        /// <summary>
        /// Deletes the case-list marker files and returns the library's success result.
        /// </summary>
        public bool CleanCaseListFolder()
        {
            return NetHameshpatDll.StaticVariables.CleanCaseListFiles();
        }

        /// <summary>
        /// Records that courtNumber has been processed for data type iType. GetDataFromNetCourt
        /// calls this for each case it walks, including skipped ones.
        /// </summary>
        public void AddCaseListFile(string courtNumber, int iType)
        {
            NetHameshpatDll.StaticVariables.AddCaseListFile(courtNumber, iType);
        }

        public void DeleteCaseListTypeFolder(int iType)
        {
            NetHameshpatDll.StaticVariables.DeleteCaseListTypeFolder(iType);
        }

        /// <summary>
        /// GetDataFromNetCourt calls this before splitting its list, with the same iType it later
        /// passes to AddCaseListFile.
        /// </summary>
        public string RemoveCaseListItemsWithEntriesInFolder(string caseListText, int iType)
        {
            return NetHameshpatDll.StaticVariables.RemoveCaseListItemsWithEntriesInFolder(caseListText, iType);
        }

        public void RemoveCaseListFile(string courtNumber, int iType)
        {
            NetHameshpatDll.StaticVariables.RemoveCaseListFile(courtNumber, iType);
        }

        public void ShowXmlFolder()
        {
            NetHameshpatDll.StaticVariables.ShowXmlFolder();
        }

        public void DeleteXmlFiles()
        {
            NetHameshpatDll.StaticVariables.CleanXmlFiles();
        }

        /// <summary>
        /// Same as DeleteXmlFiles, but a failure is swallowed, so a locked or missing file cannot
        /// stop a sync stage from starting.
        /// </summary>
        public void DeleteXmlFilesSafe()
        {
            try
            {
                NetHameshpatDll.StaticVariables.CleanXmlFiles();
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Runs the library's table update in one call.
        /// </summary>
        public void DownloadNetcourtDB()
        {
            NetHameshpatDll.UpdateTables.UpdateTablesFun();
        }

        /// <summary>
        /// Opens the library menu. It first decides demo mode and sets the matching lawyer ID.
        /// </summary>
        public void TestMenuShow()
        {
            object otj = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
            // init is called here with no arguments, while several other methods pass true.
            NewLateBinding.LateCall(otj, null, "init", new object[0], null, null, null, true);
            bool runAsDemo = this.GetRunAsDemoFromOJ();
            NetHameshpatDll.Menu menu = new NetHameshpatDll.Menu();
            // Demo mode applies if either the COM object reports it or this instance already has
            // it set. The result is then written back to _RunAsDemo in both branches.
            if (runAsDemo | this._RunAsDemo)
            {
                this.SetLawyerID(this.DEMO_LAW_TZ);
                runAsDemo = true;
                this._RunAsDemo = true;
            }
            else
            {
                // The owner ID is looked up for case ID 0 and becomes the lawyer ID for the menu
                // session.
                string resultTZID = NewLateBinding.LateGet(NewLateBinding.LateGet(otj, null, "bCase", new object[0], null, null, null), null, "GetCaseOwnerTZIDByCaseID", new object[] { 0 }, null, null, null).ToString();
                this.SetLawyerID(resultTZID);
                runAsDemo = false;
                this._RunAsDemo = false;
            }
            otj = null;
            // The menu receives the final demo decision, so its own requests run in the same mode
            // as this instance.
            menu.SetRunAsDemoMenu(runAsDemo);
            menu.Show();
        }

        /// <summary>
        /// Creates its own COM object on each call and returns the owner ID for case ID 0 as a
        /// string.
        /// </summary>
        public string GetLaswyerTzId()
        {
            object otj = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
            NewLateBinding.LateCall(otj, null, "init", new object[] { true }, null, null, null, true);
            string result = NewLateBinding.LateGet(NewLateBinding.LateGet(otj, null, "bCase", new object[0], null, null, null), null, "GetCaseOwnerTZIDByCaseID", new object[] { 0 }, null, null, null).ToString();
            otj = null;
            return result;
        }

        /// <summary>
        /// Sends a pleas-list request built from the current shared case fields, which must be set
        /// by SetCaseNum first.
        /// </summary>
        public bool TestNetCourt()
        {
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            bool result = false;
            NetHameshpatDll.Requests.GetPleasListByCase req = new NetHameshpatDll.Requests.GetPleasListByCase();
            req.CaseNum = this._CaseNum;
            req.PreviousCID = this._PreviousCID;
            req.NumeratorID = this._NumeratorID;
            req.RunAsDemo = this._RunAsDemo;
            NetCourtDataAdaptor.Fill(req);
            NetHameshpatDll.Responses.GetPleasListByCaseResponse res = req.Res;
            return result;
        }

        /// <summary>
        /// Asks the user a yes/no question and returns true only for Yes.
        /// </summary>
        public bool TestComDLL()
        {
            bool result;
            if (Interaction.MsgBox("TEST?", MsgBoxStyle.YesNo | MsgBoxStyle.Information, null) == MsgBoxResult.Yes)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Creates and initializes a fresh COM object on each call, then returns its
        /// NetCourtRunAsDemo value converted to bool.
        /// </summary>
        public bool GetRunAsDemoFromOJ()
        {
            object otj = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
            NewLateBinding.LateCall(otj, null, "init", new object[0], null, null, null, true);
            return Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(otj, null, "bCase", new object[0], null, null, null), null, "NetCourtRunAsDemo", new object[0], null, null, null));
        }

        private void PStart()
        {
        }

        /// <summary>
        /// Document download step. It creates the COM object, optionally asks for one court number
        /// to filter on, and then hands off to SyncDocs. It returns false when the COM object
        /// cannot be created or the prompt is left empty.
        /// </summary>
        public bool GetDataDocs(bool ShowProgWindow = false, bool ForceCaseNumFilterRequest = false)
        {
            bool result = false;
            object TOJ;
            try
            {
                TOJ = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Interaction.MsgBox("GetDataFromNetCourt, MasTelveraJumper.TelveraJumper" + "\r\n\r\n" + e.Message, MsgBoxStyle.Exclamation, null);
                ProjectData.ClearProjectError();
                return result;
            }
            // This init call sits outside the try block, so a failure here reaches the caller.
            NewLateBinding.LateCall(TOJ, null, "init", new object[0], null, null, null, true);

            // The prompt stores its answer in FilterCaseNumCourtNum, which this method does not
            // clear afterwards.
            if (ForceCaseNumFilterRequest)
            {
                this.FilterCaseNumCourtNum = Interaction.InputBox("הקלד מספר תיק בית משפט להורדת המסמכים עבורו", "", "", -1, -1);
                if (string.IsNullOrEmpty(this.FilterCaseNumCourtNum))
                {
                    result = false;
                    return result;
                }
            }
            // TOJ is passed by reference, as every Sync* method expects.
            this.SyncDocs(ref TOJ);
            result = true;
            return result;
        }

        /// <summary>
        /// Top-level sync. DoOneSubType 0 runs every stage. Any other value runs only
        /// GetDataFromNetCourt for that type. It returns false only when the filter prompt is
        /// cancelled.
        /// </summary>
        public bool GetDataFromNetCourtALL(bool ShowProgWindow = false, int DoOneSubType = 0, bool ForceCaseNumFilterRequest = false, string ForceCaseNumValue = "")
        {
            // Set before any work and cleared on both returns, so WaitForSyncProgressToStop can
            // wait on this run.
            this.IsSyncInProgress = true;
            // Routes the library's own log lines into the status callback. Action<string> binds to
            // the one-string PUpdateBar overload.
            NetHameshpatDll.StaticVariables.LogMethod = new Action<string>(this.PUpdateBar);

            bool result = false;
            // One COM object, one active-number list and one lawyer ID are fetched here and shared
            // by stages 1–6, so each stage does not have to look them up again.
            object TOJ = RuntimeHelpers.GetObjectValue(this.GetOjObject());
            string CourtListAll = this.GetCaseCourtNumListActive(RuntimeHelpers.GetObjectValue(TOJ));
            string sLawerTZID = this.GetLaswyerTzId();
            // A filter already set, for example by an earlier GetDataDocs prompt, wins over both
            // ForceCaseNumValue and a new prompt.
            if (ForceCaseNumFilterRequest & string.IsNullOrEmpty(this.FilterCaseNumCourtNum))
            {
                if (string.IsNullOrEmpty(ForceCaseNumValue))
                {
                    this.FilterCaseNumCourtNum = Interaction.InputBox("הקלד מספר תיק בית משפט להורדת המסמכים עבורו", "", "", -1, -1);
                    if (string.IsNullOrEmpty(this.FilterCaseNumCourtNum))
                    {
                        // The flag must be cleared on this early return, or
                        // WaitForSyncProgressToStop would block forever.
                        this.IsSyncInProgress = false;
                        result = false;
                        return result;
                    }
                }
                else
                {
                    this.FilterCaseNumCourtNum = ForceCaseNumValue;
                }
            }

            switch (DoOneSubType)
            {
                case 0:
                    // The count is held as object, so the comparison below uses VB object
                    // operators. A count of 0 together with no stop request triggers an early
                    // document download.
                    object caseListCount = this.CountCaseListFiles();
                    if (Conversions.ToBoolean(Operators.AndObject(!this.StopFlag, Operators.CompareObjectEqual(caseListCount, 0, false))))
                    {
                        // Each stage begins by clearing the XML folder, so responses left by the
                        // previous stage are not mixed into this one.
                        this.DeleteXmlFilesSafe();
                        this.GetDataDocs(ShowProgWindow, false);
                    }
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        // Stage order is 6, 1, 2, 3, 4, 5 (sittings, pleas, process, decisions,
                        // sides, submissions, per the dispatch in GetDataFromNetCourt), followed
                        // by documents. Setting StopFlag during any stage skips every later stage.
                        this.GetDataFromNetCourt(6, ShowProgWindow, TOJ, CourtListAll, sLawerTZID);
                    }
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        this.GetDataFromNetCourt(1, ShowProgWindow, TOJ, CourtListAll, sLawerTZID);
                    }
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        this.GetDataFromNetCourt(2, ShowProgWindow, TOJ, CourtListAll, sLawerTZID);
                    }
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        this.GetDataFromNetCourt(3, ShowProgWindow, TOJ, CourtListAll, sLawerTZID);
                    }
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        this.GetDataFromNetCourt(4, ShowProgWindow, TOJ, CourtListAll, sLawerTZID);
                    }
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        this.GetDataFromNetCourt(5, ShowProgWindow, TOJ, CourtListAll, sLawerTZID);
                    }
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        this.GetDataDocs(ShowProgWindow, false);
                    }
                    this.PUpdateBar("***--סנכרון נט המשפט הסתיים--***");
                    break;

                // Single-stage run. Passing null and empty strings makes GetDataFromNetCourt
                // create its own COM object and look up the list and lawyer ID itself.
                default:
                    if (!this.StopFlag)
                    {
                        this.DeleteXmlFilesSafe();
                        this.GetDataFromNetCourt(DoOneSubType, ShowProgWindow, null, "", "");
                    }
                    break;
            }
            // Clearing the filter here means a one-case run does not narrow the next full run.
            this.FilterCaseNumCourtNum = "";
            this.IsSyncInProgress = false;
            result = true;
            return result;
        }

        /// <summary>
        /// Creates and initializes the COM object. It returns null after showing a message when
        /// creation fails. A failure inside init is not caught.
        /// </summary>
        public object GetOjObject()
        {
            object TOJ;
            try
            {
                TOJ = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
            }
            catch (Exception e)
            {
                ProjectData.SetProjectError(e);
                Interaction.MsgBox("GetDataFromNetCourt, MasTelveraJumper.TelveraJumper" + "\r\n\r\n" + e.Message, MsgBoxStyle.Exclamation, null);
                TOJ = null;
                ProjectData.ClearProjectError();
                return TOJ;
            }
            NewLateBinding.LateCall(TOJ, null, "init", new object[0], null, null, null, true);
            return TOJ;
        }

        /// <summary>
        /// Returns the COM object's active court-number list, converted to a string.
        /// GetDataFromNetCourt splits this list on '@'.
        /// </summary>
        public string GetCaseCourtNumListActive(object oJ)
        {
            return Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null), null, "GetCaseCourtNumListActive", new object[0], null, null, null));
        }

        /// <summary>
        /// Returns the COM object's owner ID for the current user, converted to a string.
        /// </summary>
        public string GetCaseOwnerTZIDCurrentUser(object oJ)
        {
            return Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null), null, "GetCaseOwnerTZIDCurrentUser", new object[0], null, null, null));
        }

        /// <summary>
        /// Walks a list of court numbers for one data type (iType 1–6) and calls the matching Sync*
        /// method per case. It reports progress and records a marker per case. It returns false
        /// only when it has to create the COM object itself and that fails.
        /// </summary>
        public bool GetDataFromNetCourt(int iType, bool ShowProgWindow = false, object oJ = null, string sCaseListText = "", string sLawerTZID = "")
        {
            bool result = false;
            // Callers that pass their own oJ skip creation. This includes GetDataFromNetCourtALL,
            // which shares one object across stages.
            if (oJ == null)
            {

                try
                {
                    oJ = RuntimeHelpers.GetObjectValue(Interaction.CreateObject("MasTelveraJumper.TelveraJumper", ""));
                }
                catch (Exception e)
                {
                    ProjectData.SetProjectError(e);
                    Interaction.MsgBox("GetDataFromNetCourt, MasTelveraJumper.TelveraJumper" + "\r\n\r\n" + e.Message, MsgBoxStyle.Exclamation, null);
                    ProjectData.ClearProjectError();
                    return result;
                }
                NewLateBinding.LateCall(oJ, null, "init", new object[0], null, null, null, true);
            }

            if (string.IsNullOrEmpty(sLawerTZID))
            {
                sLawerTZID = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null), null, "GetCaseOwnerTZIDCurrentUser", new object[0], null, null, null));
            }
            // Demo mode overrides any lawyer ID, including one passed in by the caller.
            if (this._RunAsDemo)
            {
                sLawerTZID = this.DEMO_LAW_TZ;
            }
            this.SetLawyerID(sLawerTZID);
            string sCourtNumList;
            // An empty sCaseListText means "ask the COM object". GetDataFromNetCourtALL passes the
            // list it already fetched.
            if (string.IsNullOrEmpty(sCaseListText))
            {
                sCourtNumList = Conversions.ToString(NewLateBinding.LateGet(NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null), null, "GetCaseCourtNumListActive", new object[0], null, null, null));
            }
            else
            {
                sCourtNumList = sCaseListText;
            }
            // When the COM object reports demo mode, this instance switches to demo, and the
            // caller's list is replaced by a fixed set of sample numbers.
            if (Conversions.ToBoolean(NewLateBinding.LateGet(NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null), null, "NetCourtRunAsDemo", new object[0], null, null, null)))
            {
                this.SetRunAsDemo();
                sCourtNumList = "";
                if (sCourtNumList.Length == 0)
                {
                    sCourtNumList = "59-7-09";
                    sCourtNumList = "79-7-09@59-07-09@57-07-09@54-07-09";
                }
            }

            
            sCourtNumList = this.RemoveCaseListItemsWithEntriesInFolder(sCourtNumList, iType);

            // Numbers are '@'-separated. For example, "79-7-09@59-07-09" gives two entries. An
            // empty list gives one empty entry, which then finds no case ID.
            var SCourtNumListArray = sCourtNumList.Split(new char[] { '@' });
            // A filter replaces the list entirely, even when that number is not among the active
            // cases.
            if (!string.IsNullOrEmpty(this.FilterCaseNumCourtNum))
            {
                SCourtNumListArray = new string[] { this.FilterCaseNumCourtNum };
            }

            this.PUpdateBar(string.Format("Version={0}", LegalNetCourt.My.MyProject.Application.Info.Version.ToString()));
            this.PUpdateBar(string.Format("סביבת עבודה אמת {0}", (!this._RunAsDemo).ToString()));
            this.PUpdateBar(0.0, "מייבא רשימת תיקים לסנכרון");
            NetHameshpatDll.StaticVariables objTemp2 = new NetHameshpatDll.StaticVariables();
            this.PUpdateBar(string.Format("TZID={0}", objTemp2.GetUserID()));
            objTemp2 = null;

            // sListSize stays fixed for the loop, so percentages are based on the list after
            // filtering and after the marker check.
            int sListSize = SCourtNumListArray.Length;
            int iRow = 0;
            long i = 1L;
            foreach (string courtNum in SCourtNumListArray)
            {
                string CN = courtNum;
                string CCNFull = CN;
                // Checked once per case. A stop ends the loop before this case gets a marker, so a
                // later run can still pick it up.
                if (this.StopFlag)
                {
                    break;
                }
                // The fixed pause runs before every case, including ones that are skipped
                // afterwards.
                Thread.Sleep(this.SLEEP_SPAN);
                // The dash test on the raw entry decides new versus old format for the skip check
                // below.
                bool flag = CN.Contains("-");
                object RI = NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null);
                object[] lateArgs = new object[] { CN };
                bool[] copyBack = new bool[] { true };
                // CN is offered by reference. If the COM method adjusts it, the adjusted value
                // replaces CN. CCNFull keeps the original text for the marker.
                object caseIdValue = NewLateBinding.LateGet(RI, null, "GetCaseIDByCourtNum", lateArgs, null, null, copyBack);
                if (copyBack[0])
                {
                    CN = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(lateArgs[0]), typeof(string));
                }
                int caseId = Conversions.ToInteger(caseIdValue);
                // A case is synced only when the COM object knows it (non-zero ID), or demo mode
                // is on, and a lawyer ID exists. Otherwise the loop falls through to the progress
                // and marker steps without sending anything.
                if ((((caseId != 0) | this._RunAsDemo) & (sLawerTZID.Length > 0)))
                {
                    // All spaces are removed. For example, "1234 -05-19" becomes "1234-05-19".
                    CN = CN.Replace(" ", "");
                    object RO = NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null);
                    lateArgs = new object[] { caseId };
                    copyBack = new bool[] { true };
                    object groupIdValue = NewLateBinding.LateGet(RO, null, "GetNetCourtNumeratorGroupID", lateArgs, null, null, copyBack);
                    if (copyBack[0])
                    {
                        caseId = (int)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(lateArgs[0]), typeof(int));
                    }
                    // The numerator group ID becomes NewTypeID in SetCaseNum, which uses it for
                    // new-format numbers. CertId stays 0 and is what becomes _PreviousCID for
                    // old-format numbers.
                    short CTM = Conversions.ToShort(groupIdValue);
                    int CertId = 0;

                    object RC = NewLateBinding.LateGet(oJ, null, "bCase", new object[0], null, null, null);
                    lateArgs = new object[] { CN };
                    copyBack = new bool[] { true };
                    object caseTypeValue = NewLateBinding.LateGet(RC, null, "GetNetCourtCaseTypeID", lateArgs, null, null, copyBack);
                    if (copyBack[0])
                    {
                        CN = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(lateArgs[0]), typeof(string));
                    }
                    int CD = Conversions.ToInteger(caseTypeValue);
                    // An old-format number with no case type ID cannot be addressed, so it is
                    // reported and skipped; like the other skipped cases it gets a progress tick and a marker.
                    if ((((CD == 0) & !flag)))
                    {
                        this.PUpdateBar(string.Format("{0} מספר בית משפט ישן - לא בפורמט תואם.  מדלג לתיק הבא", CN));
                        iRow++;
                        this.PUpdateBar((((double)iRow / (double)sListSize) * 100.0), "");
                        this.AddCaseListFile(CCNFull, iType);
                        i += 1L;
                        continue;
                    }
                    // Loads the shared fields that the Sync* call below reads. The path is empty
                    // here, so SaveDocument would write relative to the current directory.
                    this.SetCaseNum(caseId, "", CN, CTM.ToString(), CertId.ToString(), CD.ToString());

                    // Example line for the first of four cases: "[1/4],<lawyer
                    // ID>,4020-02-19,0,<group ID>".
                    string strReportErr = string.Format("[{0}/{1}],{2},{3},{4},{5}", (iRow + 1).ToString(), sListSize.ToString(), sLawerTZID, CN, CertId.ToString(), CTM.ToString());
                    this.PUpdateBar(strReportErr);

                    // Dispatches on iType. A value outside 1–6 matches no branch, but the case is
                    // still counted and marked below.
                    try
                    {
                        if (iType == 1)
                        {
                            this.SyncPleas(ref oJ);
                        }
                        if (iType == 2)
                        {
                            this.SyncProcess(ref oJ);
                        }
                        if (iType == 3)
                        {
                            this.SyncDecision(ref oJ);
                        }
                        if (iType == 4)
                        {
                            this.SyncCaseSides(ref oJ);
                        }
                        if (iType == 5)
                        {
                            this.SyncCaseSubmission(ref oJ);
                        }
                        if (iType == 6)
                        {
                            this.SyncCaseSittings(ref oJ);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure in one case is reported with its type and message, and the
                        // loop moves on to the next case.
                        ProjectData.SetProjectError(e);
                        this.PUpdateBar("NetError:" + "Type=" + iType.ToString() + e.Message);
                        ProjectData.ClearProjectError();
                    }
                }
                // Shared end of each case. For example, with 4 cases, the third one reports 75.0.
                // The marker uses CCNFull, the number exactly as it appeared in the list.
                iRow++;
                this.PUpdateBar((((double)iRow / (double)sListSize) * 100.0), "");
                this.AddCaseListFile(CCNFull, iType);
                i += 1L;
                // Collecting, waiting for finalizers and collecting again lets objects that were
                // only released by finalizers be reclaimed after each case. This keeps memory flat
                // across long lists.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            // The end message is sent only for a run that was not stopped. It reports the full
            // list length, including skipped entries.
            if (!StopFlag)
            {
                this.pEndBar("בוצע סנכרון עבור " + SCourtNumListArray.Length.ToString() + " תיקים ");
            }

            oJ = null;
            result = true;
            return result;
        }

        /// <summary>
        /// Syncs the parties of the current case. It returns false on a server error ID or an empty
        /// body, and true otherwise, including when no response arrived.
        /// </summary>
        public object SyncCaseSides(ref object oJ)
        {
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            // The request's progress events go to UpdateBar, which tags each message with its
            // sender.
            NetHameshpatDll.Requests.ReportPorgress x = new NetHameshpatDll.Requests.ReportPorgress(this.UpdateBar);
            NetHameshpatDll.Requests.GetCasePartiesRequest req = new NetHameshpatDll.Requests.GetCasePartiesRequest();
            req.RunAsDemo = this._RunAsDemo;
            req.EventReportProgress = x;
            req.CaseNum = this._CaseNum;
            req.PreviousCID = this._PreviousCID;
            req.PreviousCaseTypeID = this._PreviousTypeID;
            req.NumeratorID = this._NumeratorID;
            this.PUpdateBar("בקשה למידע לצדדים בתיק הוכנה לשליחה לנט המשפט");
            NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            NetCourtDataAdaptor.Fill(req);
            // Adaptor errors are reported and cleared, but processing continues with whatever
            // response the request holds.
            if (NetCourtDataAdaptor.LastError.Length > 0)
            {
                this.PUpdateBar(string.Format("Error {0}", NetCourtDataAdaptor.LastError));
                NetCourtDataAdaptor.LastError = "";
            }
            NetHameshpatDll.Responses.GetCasePartiesResponse res = req.Res;
            int iRow = 1;
            if (res != null)
            {
                // A server error ID is translated by errHandler, reported, and ends the method
                // before any party is written.
                if (!string.IsNullOrEmpty(res.ErrorID))
                {
                    string sErrMsg = NetHameshpatDll.errHandler.getErrStrNetCourt(res.ErrorID);
                    this.PUpdateBar("NetErrMsg: " + sErrMsg);
                    return false;
                }
                else
                {
                    if (res.ResBody == null)
                    {
                        this.PUpdateBar("NetErrMsg: לא נמצאו צדדים בתיק");
                        return false;
                    }
                    this.PUpdateBar("נמצאו " + res.ResBody.ResponseData.Data.Count.ToString() + " תוצאות בתשובה לבקשה לצדדים בתיק");
                }
                var data = res.ResBody.ResponseData.Data;
                foreach (var item in data)
                {
                    bool flag = false;
                    // Concatenating with "" turns each field into a string, and a null field
                    // becomes "".
                    string PID = "" + item.CasePartyID;
                    string LEID = "" + item.LegalEntityID;
                    string LETYPEID = "" + item.LegalEntityTypeID;
                    string CASELEID = "" + item.CaseLegalEntityID;
                    string PARTY_TYPE_ID = "" + item.PartyTypeID;
                    string PARTYID = "" + item.PartyID;
                    string ORDINAL_NO = "" + item.OrdinalNumber;
                    string CASE_PARTY_ID = "" + item.CasePartyID;
                    string MAIN_PARTY_TYPE = "" + item.IsMainPartyType;
                    string AUTH_TYPE = "" + item.AuthenticationTypeID;
                    string LE_NO = "" + item.LegalEntityNumber;
                    string FIRSTNAME = "" + item.FirstName;
                    string LASTNAME = "" + item.LastName;
                    string CORP_NAME = "" + item.PartyAlias;
                    string MOTION_ID = "" + item.MotionID;
                    string PLEA_ID = "" + item.CasePleaID;
                    object RI = NewLateBinding.LateGet(oJ, null, "bNetCourt", new object[0], null, null, null);
                    // The argument order must match AddCaseSide's parameter list: case ID first,
                    // then the sixteen party fields.
                    object[] arguments = new object[] { this._CaseID, PID, LEID, LETYPEID, CASELEID, PARTY_TYPE_ID, PARTYID, ORDINAL_NO, CASE_PARTY_ID, MAIN_PARTY_TYPE, AUTH_TYPE, LE_NO, FIRSTNAME, LASTNAME, CORP_NAME, MOTION_ID, PLEA_ID };
                    object[] returnedArgs = arguments;
                    // Every argument except the case ID is offered for copy-back. returnedArgs is
                    // the same array as arguments, so it holds whatever values the callee wrote
                    // back.
                    object addResult = NewLateBinding.LateGet(RI, null, "AddCaseSide", arguments, null, null, new bool[] { 
                        false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true });
                    string str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[1]), typeof(string));
                    PID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[2]), typeof(string));
                    LEID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[3]), typeof(string));
                    LETYPEID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[4]), typeof(string));
                    CASELEID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[5]), typeof(string));
                    PARTY_TYPE_ID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[6]), typeof(string));
                    PARTYID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[7]), typeof(string));
                    ORDINAL_NO = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[8]), typeof(string));
                    CASE_PARTY_ID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[9]), typeof(string));
                    MAIN_PARTY_TYPE = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[10]), typeof(string));
                    AUTH_TYPE = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[11]), typeof(string));
                    LE_NO = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[12]), typeof(string));
                    FIRSTNAME = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[13]), typeof(string));
                    LASTNAME = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[14]), typeof(string));
                    CORP_NAME = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[15]), typeof(string));
                    MOTION_ID = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[0x10]), typeof(string));
                    PLEA_ID = str;
                    // AddCaseSide's result is shown per row. For example, "3/7 True" means the
                    // third of seven parties was added successfully.
                    flag = Conversions.ToBoolean(addResult);
                    this.PUpdateBar(string.Format("{0}/{1} {2}", iRow.ToString(), res.ResBody.ResponseData.Data.Count.ToString(), flag.ToString()));
                    iRow++;
                }
            }
            else
            {
                this.PUpdateBar("לא נמצא מידע לבקשה לצדדים בתיק שנשלחה");
            }
            this.PUpdateBar("------------------------------------");
            x = null;
            req.Dispose();
            return true;
        }

        /// <summary>
        /// Syncs the pleas of the current case. A 403 from the server also stops the whole run,
        /// because the certificate is then unusable for every later case.
        /// </summary>
        public object SyncPleas(ref object oJ)
        {
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            NetHameshpatDll.Requests.ReportPorgress x = new NetHameshpatDll.Requests.ReportPorgress(this.UpdateBar);
            NetHameshpatDll.Requests.GetPleasListByCase req = new NetHameshpatDll.Requests.GetPleasListByCase();
            req.RunAsDemo = this._RunAsDemo;
            req.EventReportProgress = x;
            req.CaseNum = this._CaseNum;
            req.PreviousCID = this._PreviousCID;
            req.PreviousCaseTypeID = this._PreviousTypeID;
            req.NumeratorID = this._NumeratorID;
            this.PUpdateBar("בקשה למידע טענות בתיק הוכנה לשליחה לנט המשפט");
            NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            NetCourtDataAdaptor.Fill(req);
            if (NetCourtDataAdaptor.LastError.Length > 0)
            {
                this.PUpdateBar(string.Format("Error {0}", NetCourtDataAdaptor.LastError));
                string strCheck = NetCourtDataAdaptor.LastError;
                // The 403 check is a plain substring test on the adaptor's error text.
                if (strCheck.Contains("HTTP status 403:"))
                {
                    // Setting StopFlag here makes GetDataFromNetCourt stop before its next case,
                    // and GetDataFromNetCourtALL skip its remaining stages.
                    this.StopFlag = true;
                    // Only the client-certificate 403 variant sends the smart-card end message.
                    // Other 403s stop the run silently.
                    if (strCheck.Contains("The page requires a client certificate as part of the authentication process"))
                    {
                        this.pEndBar("שגיאה! כרטיס חכם שגוי, או כרטיס חכם לא מחובר או סיסמה לא נכונה");
                    }
                }
                NetCourtDataAdaptor.LastError = "";
            }
            NetHameshpatDll.Responses.GetPleasListByCaseResponse res = req.Res;
            int iRow = 1;
            if (res != null)
            {
                // Unlike SyncCaseSides, an error ID is only reported. The loop below still runs
                // over PleasList.
                if (!string.IsNullOrEmpty(res.ErrorID))
                {
                    string sErrMsg = NetHameshpatDll.errHandler.getErrStrNetCourt(res.ErrorID);
                    this.PUpdateBar("NetErrMsg: " + sErrMsg);
                }
                else
                {
                    this.PUpdateBar("נמצאו " + res.PleasList.Count.ToString() + " תוצאות בתשובה לבקשה למידע לטענות");
                }
                foreach (NetHameshpatDll.Responses.GetPleasListByCaseResponse.Plea item in res.PleasList)
                {
                    bool flag = false;
                    string DocumenDescription = "";
                    if (!string.IsNullOrEmpty(item.DocumentDesc))
                    {
                        DocumenDescription = item.DocumentDesc.ToString();
                    }
                    if ((this._CaseID == 1156))
                    {
                        Console.WriteLine("stop");
                        if (((Operators.CompareString(item.DocumentID.ToString(), "188065094", false) == 0)))
                        {
                            Console.WriteLine("stop");
                        }
                    }
                    object RI = NewLateBinding.LateGet(oJ, null, "bNetCourt", new object[0], null, null, null);
                    // Dates use the pattern "dd/MM/yyyy HH:mm". In .NET custom formats, '/' and
                    // ':' become the current culture's separators. For example, 5 Feb 2019 14:30
                    // gives "05/02/2019 14:30" where the separators are '/' and ':'.
                    object[] arguments = new object[] { this._CaseID, item.DocumentID.ToString(), "-1", item.DocumentIncludedDate.ToString("dd/MM/yyyy HH:mm"), DocumenDescription, item.CasePartyID.ToString(), item.DocumentTypeID.ToString(), item.DocumentID.ToString() };
                    object[] returnedArgs = arguments;
                    // Only the description, at index 4, is offered for copy-back.
                    object addResult = NewLateBinding.LateGet(RI, null, "AddPlea", arguments, null, null, new bool[] { false, false, false, false, true, false, false, false });
                    string str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[4]), typeof(string));
                    DocumenDescription = str;
                    flag = Conversions.ToBoolean(addResult);
                    this.PUpdateBar(string.Format("{0}/{1} {2}", iRow.ToString(), res.PleasList.Count.ToString(), flag.ToString()));
                    iRow++;
                }
            }
            else
            {
                this.PUpdateBar("לא נמצא מידע לבקשה למידע לטענות שנשלחה");
            }
            this.PUpdateBar("------------------------------------");
            x = null;
            req.Dispose();
            return true;
        }

        /// <summary>
        /// Syncs the process entries of the current case. It can read the response from a test file
        /// instead of the network.
        /// </summary>
        public object SyncProcess(ref object oJ)
        {
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            NetHameshpatDll.Requests.ReportPorgress x = new NetHameshpatDll.Requests.ReportPorgress(this.UpdateBar);
            NetHameshpatDll.Requests.GetProcessListRequest req = new NetHameshpatDll.Requests.GetProcessListRequest();
            req.RunAsDemo = this._RunAsDemo;
            req.EventReportProgress = x;
            req.CaseNum = this._CaseNum;
            req.PreviousCaseTypeID = this._PreviousTypeID;
            req.PreviousCID = this._PreviousCID;
            req.NumeratorID = this._NumeratorID;
            this.PUpdateBar("בקשה למידע הליך בתיק הוכנה לשליחה לנט המשפט");
            NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            // Test mode is chosen per call from IsInTestModeForResponseFile, so it can be switched
            // between cases.
            if (Conversions.ToBoolean(this.IsInTestModeForResponseFile))
            {
                NetCourtDataAdaptor.Fill(req, Conversions.ToString(this.TestModeForResponseFileName));
            }
            else
            {
                NetCourtDataAdaptor.Fill(req);
            }
            if (NetCourtDataAdaptor.LastError.Length > 0)
            {
                this.PUpdateBar(string.Format("Error {0}", NetCourtDataAdaptor.LastError));
                NetCourtDataAdaptor.LastError = "";
            }
            NetHameshpatDll.Responses.GetProcessListResponse res = req.Res;
            int iRow = 1;
            if (res != null)
            {
                if (!string.IsNullOrEmpty(res.ErrorID))
                {
                    string sErrMsg = NetHameshpatDll.errHandler.getErrStrNetCourt(res.ErrorID);
                    this.PUpdateBar("NetErrMsg: " + sErrMsg);
                }
                else
                {
                    this.PUpdateBar("נמצאו " + res.EntityDataList.Count.ToString() + " תוצאות בתשובה לבקשה למידע להליך");
                }
                foreach (NetHameshpatDll.Responses.GetProcessListResponse.EntityData item in res.EntityDataList)
                {
                    string EntityDisplayName = "";
                    if (!string.IsNullOrEmpty(item.EntityDisplayName))
                    {
                        EntityDisplayName = item.EntityDisplayName;
                    }
                    if ((this._CaseID == Conversions.ToDouble("1156")))
                    {
                        Console.Write("close");
                        if (((Operators.CompareString(item.EntityID.ToString(), "84520079", false) == 0)))
                        {
                            Console.Write("close");
                        }
                    }
                    bool flag = false;
                    object RI = NewLateBinding.LateGet(oJ, null, "bNetCourt", new object[0], null, null, null);
                    // Argument order for AddProccess: case ID, entity ID, process number,
                    // formatted date, display name, entity type, document type ID, document ID.
                    object[] arguments = new object[] { this._CaseID, item.EntityID.ToString(), item.ProcessNumber.ToString(), item.EntityDate.ToString("dd/MM/yyyy HH:mm"), EntityDisplayName, item.EntityType.ToString(), item.DocumentTypeID.ToString(), item.DocumentID.ToString() };
                    object[] returnedArgs = arguments;
                    object addResult = NewLateBinding.LateGet(RI, null, "AddProccess", arguments, null, null, new bool[] { false, false, false, false, true, false, false, false });
                    string str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[4]), typeof(string));
                    EntityDisplayName = str;
                    flag = Conversions.ToBoolean(addResult);
                    this.PUpdateBar(string.Format("{0}/{1} {2}", iRow.ToString(), res.EntityDataList.Count.ToString(), flag.ToString()));
                    iRow++;
                }
            }
            else
            {
                this.PUpdateBar("לא נמצא מידע לבקשה למידע להליך שנשלחה");
            }
            this.PUpdateBar("------------------------------------");
            x = null;
            req.Dispose();
            return true;
        }

        /// <summary>
        /// Adapter used as the request progress delegate. For example, s "Sent" and sender
        /// "GetDecisionRequest" produce "[Sent].[GetDecisionRequest]".
        /// </summary>
        public void UpdateBar(string s, string sender)
        {
            this.PUpdateBar(string.Format("[{0}].[{1}]", s, sender));
        }

        /// <summary>
        /// Syncs the submission tasks of the current case. It writes one record per document under
        /// each activity. It returns false on a server error ID or an empty body.
        /// </summary>
        public bool SyncCaseSubmission(ref object oJ)
        {
            bool result = false;
            NetHameshpatDll.Requests.ReportPorgress x = new NetHameshpatDll.Requests.ReportPorgress(this.UpdateBar);
            NetHameshpatDll.Requests.GetCaseSubmissionRequest req = new NetHameshpatDll.Requests.GetCaseSubmissionRequest();
            req.RunAsDemo = this._RunAsDemo;
            req.EventReportProgress = x;
            req.CaseNum = this._CaseNum;
            req.PreviousCaseTypeID = this._PreviousTypeID;
            req.PreviousCID = this._PreviousCID;
            req.NumeratorID = this._NumeratorID;
            this.PUpdateBar("בקשה למידע לפעילות חובה בתיק הוכנה לשליחה לנט המשפט");
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
            NetCourtDataAdaptor.Fill(req);
            if (NetCourtDataAdaptor.LastError.Length > 0)
            {
                this.PUpdateBar(string.Format("Error {0}", NetCourtDataAdaptor.LastError));
                NetCourtDataAdaptor.LastError = "";
            }
            NetHameshpatDll.Responses.GetCaseSubmissionResponse res = req.Res;
            int iRow = 1;
            if (res != null)
            {
                if (!string.IsNullOrEmpty(res.ErrorID))
                {
                    string sErrMsg = NetHameshpatDll.errHandler.getErrStrNetCourt(res.ErrorID);
                    this.PUpdateBar("NetErrMsg: " + sErrMsg);
                    return false;
                }
                else
                {
                    if (res.ResBody == null)
                    {
                        this.PUpdateBar("NetErrMsg: לא נמצאו פעיליות בתיק");
                        return false;
                    }
                    this.PUpdateBar("נמצאו " + res.ResBody.ResponseData.Activities.Activity.Count.ToString() + " תוצאות בתשובה לבקשה למידע לפעילות בתיק");
                }
                var data = res.ResBody.ResponseData.Activities.Activity;
                foreach (var item in data)
                {
                    bool flag = false;
                    // Activities without documents write nothing, give no progress line, and do
                    // not advance iRow.
                    if (((item.Documents != null) && (item.Documents.Document != null)))
                    {
                        var data2 = item.Documents.Document;
                        foreach (var item2 in data2)
                        {
                            string SubmissionTaskDesc = "" + item.SubmissionTaskDesc;
                            string SubmissionTaskID = "" + item.SubmissionTaskID;
                            string SubmissionTaskTargetDate = "" + item.SubmissionTaskTargetDate;
                            string TaskTime = "";
                            try
                            {
                                // The target date is split into a date part and a time part. For
                                // example, "2019-03-10T09:00:00" gives "10/03/2019" and "09:00",
                                // combined below as "10/03/2019 09:00".
                                DateTime tmpData = DateTime.Parse(SubmissionTaskTargetDate);
                                SubmissionTaskTargetDate = tmpData.ToString("dd/MM/yyyy");
                                TaskTime = tmpData.ToString("HH:mm");
                            }
                            catch (Exception)
                            {
                                // An unparsable or empty target date falls back to the current
                                // date and time instead of skipping the task.
                                SubmissionTaskTargetDate = DateTime.Now.ToString("dd/MM/yyyy");
                                TaskTime = DateTime.Now.ToString("HH:mm");
                            }

                            string sSubmissionTaskTargetDate = SubmissionTaskTargetDate.ToString() + " " + TaskTime;

                            string SubmissionDocumentDesc = "" + item2.SubmissionDocumentDesc;
                            string SubmissionTaskDocumentID = "" + item2.SubmissionTaskDocumentID;
                            string CasePartyID = "";
                            // Only the first listed case party is sent. Documents with no parties
                            // get an empty party ID.
                            if (((item2.CasePartiesInCase != null) && (item2.CasePartiesInCase.Count > 0)))
                            {
                                CasePartyID = item2.CasePartiesInCase[0].CasePartyID.ToString();
                            }
                            string sCasePartyID = CasePartyID;
                            object RI = NewLateBinding.LateGet(oJ, null, "bNetCourt", new object[0], null, null, null);
                            // The task ID comes before the case ID here, unlike the other Add*
                            // calls. The party ID is also sent twice.
                            object[] arguments = new object[] { SubmissionTaskID, this._CaseID, SubmissionTaskDocumentID, sSubmissionTaskTargetDate, SubmissionDocumentDesc, SubmissionTaskDesc, SubmissionTaskTargetDate, TaskTime, sCasePartyID, CasePartyID };
                            object[] returnedArgs = arguments;
                            // All arguments except the case ID are offered for copy-back.
                            object addResult = NewLateBinding.LateGet(RI, null, "AddCaseSubmissionTask", arguments, null, null, new bool[] { true, false, true, true, true, true, true, true, true, true });
                            string str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[0]), typeof(string));
                            SubmissionTaskID = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[2]), typeof(string));
                            SubmissionTaskDocumentID = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[3]), typeof(string));
                            sSubmissionTaskTargetDate = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[4]), typeof(string));
                            SubmissionDocumentDesc = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[5]), typeof(string));
                            SubmissionTaskDesc = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[6]), typeof(string));
                            SubmissionTaskTargetDate = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[7]), typeof(string));
                            TaskTime = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[8]), typeof(string));
                            sCasePartyID = str;
                            str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[9]), typeof(string));
                            CasePartyID = str;
                            // flag keeps only the last document's result, so the activity's
                            // progress line reflects that document alone.
                            flag = Conversions.ToBoolean(addResult);
                        }
                        // Progress is counted per activity, not per document. For example, "2/5
                        // True" means the second of five activities.
                        this.PUpdateBar(string.Format("{0}/{1} {2}", iRow.ToString(), res.ResBody.ResponseData.Activities.Activity.Count.ToString(), flag.ToString()));
                        iRow++;
                    }
                }
            }
            else
            {
                this.PUpdateBar("לא נמצא מידע לבקשה לפעיליות לצדדים שנשלחה");
            }
            this.PUpdateBar("------------------------------------");
            x = null;
            req.Dispose();
            result = true;
            return result;
        }

        /// <summary>
        /// Syncs the decisions of the current case. Like SyncProcess, it can read the response from
        /// a test file.
        /// </summary>
        public bool SyncDecision(ref object oJ)
        {
            NetHameshpatDll.Requests.ReportPorgress x = new NetHameshpatDll.Requests.ReportPorgress(this.UpdateBar);
            NetHameshpatDll.Requests.GetDecisionRequest req = new NetHameshpatDll.Requests.GetDecisionRequest();
            req.RunAsDemo = this._RunAsDemo;
            req.EventReportProgress = x;
            req.CaseNum = this._CaseNum;
            req.PreviousCaseTypeID = this._PreviousTypeID;
            req.PreviousCID = this._PreviousCID;
            req.NumeratorID = this._NumeratorID;
            this.PUpdateBar("בקשה למידע להחלטה הוכנה לשליחה לנט המשפט");
            NetHameshpatDll.NetMishpatDataAdaptor NetCourtDataAdaptor;
            if (Conversions.ToBoolean(this.IsInTestModeForResponseFile))
            {
                NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
                NetCourtDataAdaptor.Fill(req, Conversions.ToString(this.TestModeForResponseFileName));
            }
            else
            {
                NetCourtDataAdaptor = new NetHameshpatDll.NetMishpatDataAdaptor();
                NetCourtDataAdaptor.Fill(req);
            }
            if (NetCourtDataAdaptor.LastError.Length > 0)
            {
                this.PUpdateBar(string.Format("Error {0}", NetCourtDataAdaptor.LastError));
                NetCourtDataAdaptor.LastError = "";
            }
            NetHameshpatDll.Responses.GetDecisionResponse res = req.Res;
            int iRow = 1;
            if (res != null)
            {
                if (!string.IsNullOrEmpty(res.ErrorID))
                {
                    string sErrMsg = NetHameshpatDll.errHandler.getErrStrNetCourt(res.ErrorID);
                    this.PUpdateBar("NetErrMsg: " + sErrMsg);
                }
                else
                {
                    this.PUpdateBar("נמצאו " + res.DecisionList.Count.ToString() + " תוצאות בתשובה לבקשה למידע להחלטה");
                }
                foreach (NetHameshpatDll.Responses.GetDecisionResponse.decision item in res.DecisionList)
                {
                    bool flag = false;
                    string DecisionSignatureUserName = "";
                    if (!string.IsNullOrEmpty(item.DecisionSignatureUserName))
                    {
                        DecisionSignatureUserName = item.DecisionSignatureUserName.ToString();
                    }
                    // The description combines the name and the description, separated by a space.
                    // For example, name "A" with description "B" gives "A B", and a description
                    // alone gives " B".
                    string DecisionDesc = "";
                    if (!string.IsNullOrEmpty(item.DecisionName))
                    {
                        DecisionDesc = item.DecisionName.ToString();
                    }
                    if (!string.IsNullOrEmpty(item.DecisionDesc))
                    {
                        DecisionDesc = DecisionDesc + " " + item.DecisionDesc;
                    }
                    object RI = NewLateBinding.LateGet(oJ, null, "bNetCourt", new object[0], null, null, null);
                    // The boolean decision properties are sent as their ToString text ("True" or
                    // "False"). The argument order must match AddDecision's parameters.
                    object[] arguments = new object[] { this._CaseID, item.DecisionId.ToString(), item.DecisionNumber.ToString(), item.DecisionSignatureDate.ToString("dd/MM/yyyy HH:mm"), DecisionDesc, item.DecisionLinkID.ToString(), item.DecisionLinkTypeID.ToString(), item.DocumentID.ToString(), DecisionSignatureUserName, item.IsCanceledDecision.ToString(), item.IsDecisionConverted.ToString(), item.IsDecisionInProtocol.ToString(), item.IsInstruction.ToString() };
                    object[] returnedArgs = arguments;
                    // Only the description (index 4) and the signer name (index 8) are offered for
                    // copy-back.
                    object addResult = NewLateBinding.LateGet(RI, null, "AddDecision", arguments, null, null, new bool[] {
                        false, false, false, false, true, false, false, false, true, false, false, false, false });
                    string str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[4]), typeof(string));
                    DecisionDesc = str;
                    str = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(returnedArgs[8]), typeof(string));
                    DecisionSignatureUserName = str;
                    flag = Conversions.ToBoolean(addResult);
                    this.PUpdateBar(string.Format("{0}/{1} {2}", iRow.ToString(), res.DecisionList.Count.ToString(), flag.ToString()));
                    iRow++;
                }
            }
            else
            {
                this.PUpdateBar("לא נמצא מידע לבקשה למידע החלטה שנשלחה");
            }
            this.PUpdateBar("------------------------------------");
            x = null;
            req.Dispose();
            return true;
        }

        /// <summary>
        /// Downloads one document by ID and saves the first returned file to _CasePath. SetCaseNum
        /// must have set the path first.
        /// </summary>
        public void SaveDocument(long DocumentID)
        {
            new NetHameshpatDll.NetMishpatDataAdaptor();
            // The checked cast throws OverflowException for IDs above int.MaxValue.
            NetHameshpatDll.Requests.DocumentRequest req = new NetHameshpatDll.Requests.DocumentRequest(checked((int)DocumentID));
            new NetHameshpatDll.NetMishpatDataAdaptor().Fill(req);
            NetHameshpatDll.Responses.DocumentResponse res = req.Res;
            // An empty document list saves nothing.
            if (res.DocumentList.Count != 0)
            {
                res.SaveAs(this._CasePath, res.DocumentList[0]);
            }
        }

        /// <summary>
        /// Signature of the final-message callback, invoked through pEndBar.
        /// </summary>
        public delegate void EndProgress(string sText);
        /// <summary>
        /// Signature of the progress callback. GetDataFromNetCourt passes d as a percentage between
        /// 0 and 100.
        /// </summary>
        public delegate void ReportProgress(double d, string sText);
        /// <summary>
        /// Signature of the status-line callback. It also receives the library's log lines once
        /// GetDataFromNetCourtALL has set StaticVariables.LogMethod.
        /// </summary>
        public delegate void ReportStatus(string sText);
    }
}
