/*
 * Wraps a late-bound COM object (created from the ProgID MasTelveraJumper.TelveraJumper) so the
 * launcher can read shared settings, look up cases, activities and document paths, and open bills
 * or the case manager GUI. The constructor creates the object, calls Init, and then reads the
 * settings into public fields once. Every other instance method goes through the same object,
 * mostly through its bSettings, bCase or bDocs sub-objects. Calls that start the GUI executable
 * build its path from the live DirAppPath setting and pass an argument that chooses the window.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Legal.Launcher
{
    public class JumperCom
    {
        // Declare internal members
        private object oj; //Jumper Object
        public string TelveraServer;
        public string TelveraSearchServer;
        public string SharedDir;
        public string SharedDirPDF;
        public string SharedDirDocs;
        public string SharedDirDeletedItems;

        public JumperCom()
        {
            // The second CreateObject argument is an empty server name, so the object is created
            // locally. Init is called before any settings property is read.
            oj = Microsoft.VisualBasic.Interaction.CreateObject("MasTelveraJumper.TelveraJumper", "");
            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(oj, null, "Init", new object[] {}, null, null, null, true);

            SharedDir = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "DirShared", new object[] {}, null, null, null));
            if (!string.IsNullOrEmpty(SharedDir) && string.CompareOrdinal(Conversions.ToString(SharedDir[SharedDir.Length - 1]), @"\") == 0)
            {
                SharedDir = SharedDir.Substring(0, SharedDir.Length - 1);
            }
            // These fields are snapshots taken at construction. The Get methods below read the
            // settings again on every call.
            SharedDirDocs = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "DirSharedDoc", new object[] {}, null, null, null));
            SharedDirPDF = System.IO.Path.Combine(SharedDir, "pdfPreview");
            SharedDirDeletedItems = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "DirDeletedFiles", new object[] {}, null, null, null));
            TelveraServer = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "SqlServerName", new object[] {}, null, null, null));
            TelveraSearchServer = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "GetSearchServer", new object[] {}, null, null, null));
        }

        //
        // Get a -Unique ID-
        //
        public static string GetGUID()
        {
            return System.Guid.NewGuid().ToString();
        }

        //
        //Get the application dir
        //
        public string GetDirAppPath()
        {
            // Each call reads the setting from the COM object again, so OpenGuiByName always uses
            // the current value instead of a cached one.
            string DirAppPath = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "DirAppPath", new object[] {}, null, null, null));
            return DirAppPath;
        }

        //
        //Get the Document Directory
        //
        public string GetDirSharedDocs()
        {
            // Reads the same DirSharedDoc property that fills SharedDirDocs, but at call time.
            string dirShared = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "DirSharedDoc", new object[] {}, null, null, null));
            return dirShared;
        }

        //
        //Get if the mirror file system is being used
        //
        public bool GetUseFileMirror()
        {
            // Any exception, whether from a missing property or from a value that cannot be
            // converted to a boolean, results in false instead of propagating.
            try
            {
                bool ReturnValue = Conversions.ToBoolean(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bSettings", new object[] {}, null, null, null), null, "UseFileMirror", new object[] {}, null, null, null));
                return ReturnValue;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //
        //Step one with -GetCaseNum- Selects a unique case (caseid) via a GUI
        //
        public int SelectCase()
        {
            // SelectCase is read as a property of bCase. The integer it returns is the CaseID that
            // GetCaseNum expects.
            int SelectCase = Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bCase", new object[] {}, null, null, null), null, "SelectCase", new object[] {}, null, null, null));
            return SelectCase;
        }

        //
        //Step two with -SelectCase- This is sort of a case handle that can be given by a Legal.Axis.Telvera.UI.dll
        //
        public string GetCaseNum(int CaseID)
        {
            // The copy-back flag lets the COM side write to the argument, but that only changes
            // the temporary array. The caller's CaseID, an int passed by value, never changes.
            string GetCaseNum = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bCase", new object[] {}, null, null, null), null, "GetCaseNum", new object[] { CaseID }, null, null, new bool[] { true }));
            return GetCaseNum;
        }

        /// <summary>
        /// Shared launcher for the Open* methods. Arg names the window, for example ShowSearch or
        /// ShowCalendar.
        /// </summary>
        private void OpenGuiByName(string Arg)
        {
            System.Diagnostics.Process p;
            System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();
            // A backslash and the executable name are appended to DirAppPath without using
            // Path.Combine.
            si.FileName = GetDirAppPath() + @"\TelrizoCaseManagerGUI.exe";
            si.Arguments = Arg;
            p = null;
            // Starts the process and returns without waiting. The process handle is not kept.
            p = System.Diagnostics.Process.Start(si);
            p = null;
        }

        //
        //Open a blank IOU (NOT BILL, look at bCase.NewIOU2)
        //
        public void OpenNewBill()
        {
            // Called on the root object, not on a sub-object. The values -1 and 1 are passed
            // unchanged.
            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(oj, null, "NewIOU", new object[] {-1, 1}, null, null, null, true);
        }

        /// <summary>
        /// Converts the clock's elapsed time into hours, creates a bill entry through
        /// NewIOUFromClock, and may update the clock's link fields with values the COM side
        /// returns.
        /// </summary>
        public bool OpenNewBillFromClock(Clock BillClock)
        {
            bool OpenNewBillFromClock;
            double BillTime;
            TimeSpan ClockTimeSpan = BillClock.GetStopWatchTimeSpan();

            // Math.Round uses banker's rounding by default. For example, 1 h 20 min is 1.3333 h
            // and becomes 1.33, while a midpoint such as 0.125 becomes 0.12.
            BillTime = Math.Round(ClockTimeSpan.TotalHours, 2);

            ClockTimeSpan = new TimeSpan();

            object[] ClockArgs = new object[] { BillClock.LinkInt, BillTime, BillClock.LinkText };
            // All three arguments may be written back. After the call, each flag is true only if
            // that argument was actually updated.
            bool[] ClockCopyBack = new bool[] { true, true, true };
            object ClockResult = Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "NewIOUFromClock", ClockArgs, null, null, ClockCopyBack);
            // Only the link integer and link text are copied back to the clock. A BillTime value
            // that was written back is ignored.
            if (ClockCopyBack[0])
            {
                BillClock.LinkInt = Conversions.ToInteger(ClockArgs[0]);
            }
            if (ClockCopyBack[2])
            {
                BillClock.LinkText = Conversions.ToString(ClockArgs[2]);
            }
            // The late-bound result is converted to a boolean. A value that cannot be converted
            // throws here.
            bool bRetVal = Conversions.ToBoolean(ClockResult);

            OpenNewBillFromClock = bRetVal;
            return OpenNewBillFromClock;
        }

        //
        //Open  the documents of the case. (See case handle GetCaseNum)
        //
        public void OpenCaseDocs()
        {
            OpenGuiByName("ShowCaseDocs");
        }

        //
        //Open the search window
        //
        public void OpenCaseSearch()
        {
            OpenGuiByName("ShowSearch");
        }

        //
        //Open the events of the cases (See Case handle GetCaseNum)
        //
        public void OpenCaseEvents()
        {
            OpenGuiByName("ShowGuiCases");
        }

        //
        //Open the phonebook
        //
        public void OpenPhonebook()
        {
            OpenGuiByName("ShowPhonebook");
        }

        //
        //Open calendar
        //
        public void OpenCalendar()
        {
            OpenGuiByName("ShowCalendar");
        }

        //
        //Create a new file name from case (with a case handle) Act ID (get int the loopend throug results)
        //
        //To store the file use GetPath = TmLinkViewer, DocType = ""
        //To store a document use GetPath = TmLinkViewer, DocType = ".pdf"
        //To store a picture use GetPath = TmLinkViewer, DocType = ".jpg" (or png and such
        //
        public string GetNewFileName(int ActID, int CaseID, string FileType, string ActTeur)
        {
            // The COM arguments are ordered as ActID as a string, ActTeur, FileType, an empty
            // string, CaseID and false. The copy-back flags only affect this temporary array, so
            // the caller's arguments stay unchanged.
            string GetNewFileName = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bDocs", new object[] {}, null, null, null), null, "GetNewFileName", new object[] { ActID.ToString(), ActTeur, FileType, "", CaseID, false }, null, null, new bool[] { false, true, true, false, true, false}));
            return GetNewFileName;
        }

        //
        //Gets Act ID from selected file
        //
        public int GetActIDFromFile(System.IO.FileInfo f)
        {
            int GetActIDFromFile;
            // Passes the file's full path plus a literal 0, and converts the result to an int.
            GetActIDFromFile = Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bDocs", new object[] {}, null, null, null), null, "GetActIDFromDocPath", new object[] { f.FullName, 0}, null, null, null));
            return GetActIDFromFile;
        }

        public string GetActTeurFromActID(int ActID)
        {
            // Looks up ActTeur for an ActID. That value is one of the inputs GetNewFileName needs
            // together with the ActID.
            string GetActTeurFromActID = Conversions.ToString(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bDocs", new object[] {}, null, null, null), null, "GetActTeurFromActID", new object[] {ActID}, null, null, new bool[] { true }));
            return GetActTeurFromActID;
        }

        public int GetCaseIDFromActID(int ActID)
        {
            // Lets a caller that has only an ActID, for example one obtained from
            // GetActIDFromFile, get the CaseID that GetNewFileName needs.
            int GetCaseIDFromActID = Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bDocs", new object[] {}, null, null, null), null, "GetCaseIDFromActID", new object[] { ActID }, null, null, new bool[] { true }));
            return GetCaseIDFromActID;
        }

        //
        //Set the Document path of an activity. Use this to save a file to a file sytem cPath, and !THEN! update the database -> Act Record => Use this
        //
        public void UpdateDocPath(int ActID, string DocPath)
        {
            // LateCall discards any return value, so this method reports nothing back. A failure
            // inside the COM object shows up only as an exception.
            Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateCall(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(oj, null, "bDocs", new object[] {}, null, null, null), null, "UpdateActDocPath", new object[] { ActID, DocPath }, null, null, new bool[] { true, true }, true);
        }

    }
}
