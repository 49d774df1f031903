/*
 * A user control that collects a case number and the request's reasoning, checks them, and turns
 * them into either a P222 or P235 PDF model or a serialized XML message. All public methods read
 * the same two Input controls built by InitializeComponent. The case number is first normalized by
 * trimming and removing hyphens. Its first digit then decides whether it is sent as an old-style
 * identification or split into number, month and year. Validation only reports errors and
 * recolours fields; the builder methods do not call it themselves.
 */
using NetHozlapCommon.Model;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.Shared;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NetHozlapCommon.UImotion.UIOpenMotion.MotionsUcPage
{
    public partial class MotionFilesUnionCancel : UserControl
    {
        public MotionFilesUnionCancel()
        {
            InitializeComponent();
        }

        #region Public Functions
        /// <summary>
        /// Builds a P222 flagged as a 154 motion from the base motion's header, asker and
        /// predicate, and returns it as object so callers can treat the PDF models uniformly.
        /// </summary>
        public object InsertPdfP222_154(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            P222 pdfModel = new P222()
            {
                
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,                
                IsMotion154 =true
            };
            pdfModel.Header.CaseNumFromUnitedCase = inputSunCase.Text;
            // Direct debit is marked only when both bank and branch ids convert to positive
            // integers and the account number has more than one character; otherwise the bank
            // fields are left unset.
            if (Helper.nzInt(AttorneyPower.AttorneyPower.BankId) > 0 && Helper.nzInt(AttorneyPower.AttorneyPower.BankBranchId) > 0 && AttorneyPower.AttorneyPower.BankAccountNum.Length > 1)
            {
                pdfModel.IsDirectDebitAuthorization = true;
                pdfModel.BankId = AttorneyPower.AttorneyPower.BankId.ToString();
                pdfModel.BankBranchId = AttorneyPower.AttorneyPower.BankBranchId;
                pdfModel.AccountNumber = AttorneyPower.AttorneyPower.BankAccountNum;
            }
            pdfModel.Arguments.Arguments = input4.Text;
            pdfModel.Arguments.Signature = AttorneyPower.AttorneyPower.Name;

            return pdfModel;
        }


        /// <summary>
        /// Same idea as the P222 builder, but P235 takes the signer's name as FullName and stamps
        /// the creation date instead of bank details.
        /// </summary>
        public object InsertPdfP235_154_V2(BaseMotion baseModel, UIModelMotion AttorneyPower)
        {
            
            P235 pdfModel = new P235()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,               
            };

            pdfModel.Header.CaseNumFromUnitedCase = inputSunCase.Text;
            pdfModel.IsMotion154 = true;           
            pdfModel.Arguments.Arguments = input4.Text;
            pdfModel.Arguments.FullName = AttorneyPower.AttorneyPower.Name;
            // Uses local current time formatted day/month/year, for example 07/03/2024.
            pdfModel.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");

            return pdfModel;
        }

        /// <summary>
        /// Returns all messages concatenated, each ending in a newline; an empty string means both
        /// fields passed. As a side effect each field is painted red on error or reset to the
        /// normal text colour.
        /// </summary>
        public string ValidateFilesUnionCancel()
        {
            string errors = string.Empty;



            // The case number check stops at the first failing branch, so an empty field reports
            // only the required-field message.
            if (string.IsNullOrEmpty(inputSunCase.Text))
            {
                errors += "חובה להוסיף מספר תיק פרטני\n";
                inputSunCase.ForeColor = System.Drawing.Color.Red;
            }
            else if ((Helper.CleanCaseHozlapNumberOld(inputSunCase.Text).Length != 10 && Helper.nzInt(Helper.CleanCaseHozlapNumberOld(inputSunCase.Text)) == 0)
                || (ConvertCaseNumberWithOutSpace(inputSunCase.Text).Length > 0 && ConvertCaseNumberWithOutSpace(inputSunCase.Text).Length < 8 && !IsOldCaseIdentification(ConvertCaseNumberWithOutSpace(inputSunCase.Text))))
            {
                // This error is reported when the cleaned number is not 10 characters long
                // and also does not parse to a non-zero integer, or when a new-format number
                // is too short to split into number, month and year.
                errors += "מספר תיק פרטני לא חוקי\n";
                inputSunCase.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                inputSunCase.ForeColor = System.Drawing.SystemColors.ControlText;
            }


            // The reasoning field is only checked for emptiness, with no length or format rule.
            if (string.IsNullOrEmpty(input4.Text))
            {
                errors += "חובה להוסיף נימוקים לבקשה\n";
                input4.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                input4.ForeColor = System.Drawing.SystemColors.ControlText;
            }



            return errors;
        }

        /// <summary>
        /// Writes the reasoning and the parsed case number into the message, then returns a
        /// single-element list holding the serialized object.
        /// </summary>
        public List<string> GetXmlFileUnionCancel(BaseOpenMotion obj)
        {
            List<string> result = new List<string>();

            obj.Message.MotionData.Explanation = input4.Text;
            // A fresh node is assigned every call, so a previous identification on the same object
            // is discarded.
            obj.Message.MotionData.SunCase = new BaseMotionData.ParentCaseNode();

            if (!string.IsNullOrEmpty(inputSunCase.Text))
            {
                string TempCaseNumberString = ConvertCaseNumberWithOutSpace(inputSunCase.Text);

                // For example "512345-07-21" becomes "5123450721"; its first digit 5 is new-style,
                // so it splits into "512345", "07" and "21".
                if (IsOldCaseIdentification(TempCaseNumberString))
                {
                    obj.Message.MotionData.SunCase.OldCaseIdentification = new BaseMotionData.ParentCaseNode.OldCaseIdentificationNode
                    {
                        OldCaseNumber = Helper.CleanCaseHozlapNumberOld(TempCaseNumberString)
                    };
                }
                else
                {
                    string CaseNumber = string.Empty;
                    string CaseMonth = string.Empty;
                    string CaseYear = string.Empty;

                    GetCaseNumberDividedByNumMonthYear(ref CaseNumber, ref CaseMonth, ref CaseYear, TempCaseNumberString);
                    obj.Message.MotionData.SunCase.NewCaseIdentification = new BaseMotionData.ParentCaseNode.NewCaseIdentificationNode
                    {
                        CaseNumber = CaseNumber,
                        CaseMonth = CaseMonth,
                        CaseYear = CaseYear
                    };
                }
            }

            // The message type is fixed here after the data is filled in, just before
            // serialization.
            obj.Message.Type = "MotionFilesUnionCancel";
            result.Add(Helper.Serialze(obj, default(KeyValuePair<string, string>)));

            return result;
        }

        #endregion

        #region Private Functions;

        /// <summary>
        /// convert case Number With Out Space
        /// </summary>
        private string ConvertCaseNumberWithOutSpace(string caseNumber)
        {
            // Only leading and trailing whitespace is trimmed; inner spaces stay, while every
            // hyphen is removed.
            caseNumber = (caseNumber.Trim());
            return caseNumber.Replace("-", string.Empty);
        }

        /// <summary>
        /// if case number can identificat old 
        /// </summary>
        private bool IsOldCaseIdentification(string caseNumber)
        {
            // First digit 4 to 7 means new-style; any other first character, including letters, is
            // treated as old-style. The string must be non-empty, which validation guards with its
            // Length > 0 test.
            if (caseNumber[0] > '3' && caseNumber[0] < '8')
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Get Case Number Divided By NumMonthYear
        /// </summary>
        private void GetCaseNumberDividedByNumMonthYear(ref string CaseNumber, ref string CaseMonth, ref string CaseYear, string FullCaseNumber)
        {
            // Needs at least 8 characters: six for the number, two for the month, and everything
            // from index 8 on as the year.
            CaseNumber = FullCaseNumber.Substring(0, 6);
            CaseMonth = FullCaseNumber.Substring(6, 2);
            CaseYear = FullCaseNumber.Substring(8);
        }
        #endregion
    }
}
