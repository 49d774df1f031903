/*
 * Base for requests that identify a court case. It holds the header values and the case fields
 * that request builders write. Setting CaseNum classifies the typed case number into CaseType 0, 1
 * or 2 and splits it into the matching fields through CaseTypeNewSelected or CaseTypeOldSelected.
 */
using NetHameshpatDll;
using NetHameshpatDll.Properties;
using NetHameshpatDll.Requests;
using NetHameshpatDll.WSGetDecisions;
using System;
using System.Windows.Forms;
namespace NetHameshpatDll.Requests
{
    public class RequestHeader2
    {
        public int RequestId;
        public string UserType = "תז";
        /// <summary>
        /// Read from application settings when the object is created.
        /// </summary>
        public string UserId = Settings.Default.UserID;
        public string CaseID;
        public string NumeratorGroupID;
        public string CaseNumber;
        public string CaseMonth;
        public string CaseYear;
        public string PreviousCourtID;
        public string PreviousCaseTypeID;
        public string PreviousCaseYear;
        public string PreviousCaseNumber;
        public int DocumentTypeID;
        public int IsSubmittedWithinMotionOrPlea;
        public int CaseType;
        		
        public string LastError = "";
        private string caseNum;
        private string numeratorID;
        private string previousCID;

        private bool runAsDemo;
        public RequestHeader2()
        {
            runAsDemo = false;
        }


        public RequestHeader2(int requestID, string userType, string userID)
        {
            RequestId = requestID;
            UserType = userType;
            UserId = userID;
            runAsDemo = false;
        }
        public string CaseNum
        {
            get { return caseNum; }
            // A null value throws NullReferenceException at Trim. Text containing a hyphen that
            // starts with a digit is a new-style number; text with a slash or backslash is an
            // old-style one; anything else is kept whole as CaseID. For example, "1234-05-21"
            // gives CaseType 1, CaseNumber "1234", CaseMonth "05" and CaseYear "2021".
            set
            {
                caseNum = value;
                caseNum = caseNum.Trim();
                int i;
                if (caseNum.Contains("-") && int.TryParse(caseNum.Substring(0,1),out i))
                {
                    CaseType = 1;
                    CaseTypeNewSelected();
                    return;
                }
                if (caseNum.Contains("\\") || caseNum.Contains("/"))
                {
                    CaseType = 2;
                    CaseTypeOldSelected();
                    return;
                }
                CaseType = 0;
                CaseID = caseNum;
            }
        }
        
        public string NumeratorID
        {
            get { return numeratorID; }
            set
            {
                // Also copies the value into NumeratorGroupID, which the new-style case block
                // writes; CaseNum never sets that field.
                numeratorID = value;
                NumeratorGroupID = value;
            }
        }
        public string PreviousCID
        {
            get { return previousCID; }
            set
            {
                previousCID = value;
                // Also copies the value into PreviousCourtID, which CaseTypeOldSelected does not
                // fill.
                PreviousCourtID = value;
            }
        }
        
        public bool RunAsDemo
        {
            get { return runAsDemo; }
            set { runAsDemo = value; }
        }
        public virtual void BuildXMLRequestFile(string filename)
        {

        }

        public virtual void BuildXMLResponceFile(string RequestFilePath, ref string ResponseFilePath)
        {

        }

        public virtual void ReadFromResponceFile(string ResponseFile)
        {

        }

        /// <summary>
        /// Splits the trimmed CaseNum on hyphens. Anything other than exactly three parts leaves
        /// the case fields unchanged. A two-character year starting with 9 gets "19" prefixed, so
        /// "95" becomes "1995"; other years get "20" prefixed, so "21" becomes "2021".
        /// </summary>
        public void CaseTypeNewSelected()
        {
            string[] sa = CaseNum.Split('-');
            if (sa.Length == 3)
            {
                CaseNumber = sa[0];
                CaseMonth = sa[1];
                string s = sa[2];
                if (s.Length == 2 && s[0] == '9')
                    s = "19" + s;
                else
                    s = "20" + s;
                CaseYear = s;
            }

        }

        /// <summary>
        /// Writes the slash-normalised text back to caseNum, then expects exactly two parts, number
        /// and year. Two-digit years starting with 8 or 9 become 19xx, and those starting with 0 to
        /// 4 become 20xx. For example, "1234/98" gives PreviousCaseNumber "1234" and
        /// PreviousCaseYear "1998", while "5/55" keeps "55". PreviousCaseTypeID is not set here.
        /// </summary>
        public void CaseTypeOldSelected()
        {
            caseNum = caseNum.Replace('\\', '/');
            string[] sa = caseNum.Split('/');
            if (sa.Length == 2)
            {
                PreviousCaseNumber = sa[0];
                string s = sa[1];
                if (s.Length == 2)
                {
                    if (s[0] == '9' || s[0] == '8' || s[0] == '9') s = "19" + s;
                }
                if (s.Length == 2)
                {
                    if (s[0] == '0' || s[0] == '1' || s[0] == '2' || s[0] == '3' || s[0] == '4') s = "20" + s;
                }
                PreviousCaseYear = s;
            }

        }

    }
}
