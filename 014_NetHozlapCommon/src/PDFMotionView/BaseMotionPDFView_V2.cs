/*
 * Builds a filled PDF motion form for one case, records it, and opens it for editing.
 * CreateMotionPdfForEdit is the entry point. It stores the motion type and case id in fields and
 * refuses some motions with a modal message window. It then loads the case and its creditors and
 * debtors, and runs a modal party picker when either side has more than one party. CreatePdfTarget
 * reads those fields through GetUIMotionModel, fills a BaseMotion, and picks a form builder and
 * template by motion type; it then inserts an acknowledgement record and fills the template into
 * the file that record names. The instance holds per-call state, so the fields must be set by
 * CreateMotionPdfForEdit before CreatePdfTarget runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetHozlapCommon.Data;
using NetHozlapCommon.UImotion.UIOpenMotion;
using NetHozlapCommon.Shared;
using NetHozlapCommon.Data.SysTable;
using ObroRix;
using ObroRix.ViewModel;
using NetHozlapCommon.Model.LegalObject;
using NetHozlapCommon.PDFMotionView.Motion_V2;
using NetHozlapCommon.PDFMotionView.Motions;
using NetHozlapCommon.UImotion;
using TelveraCase = NetHozlapCommon.Data.TelveraRepository.TelveraCase;
using TelveraCaseParty = NetHozlapCommon.Data.TelveraRepository.TelveraCaseParty;
using TelveraAttorneyPower = NetHozlapCommon.Data.TelveraRepository.TelveraAttorneyPower;


namespace NetHozlapCommon.PDFMotionView
{
    /// <summary>
    /// V2 of this component.
    /// </summary>
    public class BaseMotionPDFView_V2
    {    
        /// <summary>
        /// Cases loaded for TelveraCaseID; GetSelectCase and the unit check read only the first
        /// element.
        /// </summary>
        private List<TelveraCase> listCase = null;      
        /// <summary>
        /// Set from the caller's argument. It drives the refusal checks, the predicate side, the
        /// switch that picks the form builder, and the acknowledgement record.
        /// </summary>
        private int MotionType = 0;
        private int TelveraCaseID = 0;        
        /// <summary>
        /// Filled by GetCaseParties. Their counts decide whether the picker runs, and the debtor
        /// array is also handed whole to some receivership builders.
        /// </summary>
        private TelveraCaseParty[]  listCreditor = null;
        private TelveraCaseParty[]  listDebtor = null;
        private string pdfFileName = string.Empty;
        private string xmlFileName = string.Empty;
        private string MotionName = string.Empty;
        /// <summary>
        /// Ordinal numbers of the selected creditor and debtor. They stay at 1 unless the
        /// CreditorDebtor picker runs, e.g. a case with one creditor and one debtor keeps ordinal 1
        /// for both and never shows the picker.
        /// </summary>
        private int CreditorOrdinalNumber = 1;
        private int DebtorOrdinalNumber = 1;
        /// <summary>
        /// Does nothing; all state is assigned inside CreateMotionPdfForEdit.
        /// </summary>
        public BaseMotionPDFView_V2()
        {          
        }

        /// <summary>
        /// Create the motion, let the user choose the parties if necessary, store in DB and open the form for editing.
        /// </summary>
        public void CreateMotionPdfForEdit(int motionType, int telveraCaseID)
        {
            // Any exception in the flow, from the repository, a form builder or the file open, is
            // logged and the wait screen hidden; nothing is rethrown, so the caller gets no
            // failure signal.
            try
            {
                // Kept in fields because CreatePdfTarget, GetUIMotionModel and the window helpers
                // read them instead of taking parameters.
                MotionType = motionType;
                TelveraCaseID = telveraCaseID;
                TelveraRepository timLigalRepo = new TelveraRepository();
                // True when the repository reports the case as a debtor-side case; the case id is
                // passed as a string. This decides which side the representative acts for in the
                // checks below.
                bool isCaseTypeDebtor = timLigalRepo.IsCaseTypeDebtor(TelveraCaseID.ToString());
                // Availability record for this motion type, or null when the type is not listed,
                // in which case both side checks below are skipped.
                var tofsAvaivableByCreditorDebtor = TofesByTypeCreditorDebtor.tofesType.FirstOrDefault(m => m.MotionTypeID == motionType);

                // Display name found by matching Key against MotionType in the motion type table;
                // used in the refusal messages, the wait screen caption and the acknowledgement
                // record.
                MotionName = Data.SysTable.MotionType.motionType.FirstOrDefault(m => m.Key == MotionType).Value;

                // Motion types 73, 74 and 75 are refused before any other check, with a two-line
                // message; the method returns before the wait screen is ever shown.
                if (MotionType == 73 || MotionType == 74 || MotionType == 75)
                {
                    // AppendLine ends each part with a newline, so the message window receives two
                    // separate lines.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("לא ניתן להגיש בקשה \"" + MotionName + "\" בטופס.");
                    sb.AppendLine("ניתן להגיש בתקשורת \"כלים שלובים\" בלבד.");
                    NotExistsTofes("", sb.ToString());
                    return;                    
                }

                //Check motion to type which tofes is not avaivable 
                if (tofsAvaivableByCreditorDebtor != null && isCaseTypeDebtor && tofsAvaivableByCreditorDebtor.IsDebtor== false )
                {
                    // Reached in a debtor-side case when the record has IsDebtor false. For
                    // example, a record with IsDebtor false and IsCreditor true is refused here
                    // but allowed in a creditor-side case.
                    string msg = "לא ניתן להגיש בקשת \"" + MotionName + "\" בתיק.\nבא כח בתיק מייצג את החייב.\n" + "רק זוכה יכול להגיש בקשה זו.";
                    NotExistsTofes("", msg);
                    return;                    
                }
                // Mirror of the previous check: a creditor-side case refuses the motion when the
                // record has IsCreditor false.
                if (tofsAvaivableByCreditorDebtor != null && isCaseTypeDebtor == false &&  tofsAvaivableByCreditorDebtor.IsCreditor == false)
                {
                    string msg = "לא ניתן להגיש בקשת \"" + MotionName + "\" בתיק.\nבא כח בתיק מייצג את הזוכה.\n" + "רק חייב יכול להגיש בקשה זו.";
                    NotExistsTofes("", msg);
                    return;                    
                }

                // The wait screen is shown only after all checks that need no data; from here on
                // every exit path hides it again.
                WaitScreenMaker.Show("מייצר טופס" + " " + MotionName);

                //Get all case relevant data
                WaitScreenMaker.SetSmallCaption("מאתר נתונים מתיק ליגל");
                // The repository is disposed right after this query; GetCaseParties and
                // CreatePdfTarget each open their own instance.
                listCase = timLigalRepo.GetTelveraHozalpCases(telveraCaseID);
                timLigalRepo.Dispose();
                if (listCase != null)
                {
                    // A unit id of the string "0" means no unit is assigned. The wait screen is
                    // hidden first so the message window is not covered, and no form is created.
                    // Only the first loaded case is checked.
                    if (listCase.First().UnitId == "0")
                    {
                        WaitScreenMaker.Hide();

                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("לא מוגדרת לשכת הוצאה לפועל בתיק הנוכחי.");
                        sb.AppendLine("לא ניתן להגיש בקשה בתיק ללא לשכה משוייכת.");
                        sb.AppendLine("נא להשלים שדה זה בכרטיס התיק.");
                        NotExistsTofes("", sb.ToString());
                        return;
                    }
                }
                    


                // Caption update only; GetCaseParties fills listCreditor and listDebtor, which the
                // count test below and all later steps need.
                WaitScreenMaker.SetSmallCaption("מאתר צדדים מתיק ליגל");
                //Get other case parties data(debtor)
                GetCaseParties(telveraCaseID);
                // The picker runs when either side has more than one party. For example, two
                // creditors and one debtor show it; one of each skips it and keeps both ordinals
                // at 1.
                if (listCreditor.Count() > 1 || listDebtor.Count() > 1)
                {
                    // Blocks until the user closes the picker, then updates the ordinal fields
                    // that GetUIMotionModel reads.
                    EnableApplication(listCase.First().CaseHozNum);
                }

                // The next call inserts the acknowledgement record and writes the filled PDF.
                WaitScreenMaker.SetSmallCaption("מתייק טופס בתיק ליגל");
                // Receives the acknowledgement's PdfFileName, which is both the written file and
                // the file opened next.
                string telveraFileName = CreatePdfTarget();

               
                WaitScreenMaker.SetSmallCaption("פותח טופס לעריכה...");

                // Opens the generated file with an empty second argument and false as the third,
                // then closes the wait screen.
                Shared.FileIO.OpenFile(telveraFileName, string.Empty, false);
                WaitScreenMaker.Hide();
            }
            catch (Exception ex)
            {
                // Errors go only to the log; the user sees the wait screen close and no form open.
                Logger.Error(ex);
                WaitScreenMaker.Hide();
            }
        }

        /// <summary>
        /// Runs MotionTypeByTofesID modally for the given type and replaces the MotionType field
        /// with the value the form holds once it closes.
        /// </summary>
        private void MotionCheckByTofesApplication(int motionType)
        {
            // The wait screen is hidden first because Application.Run blocks this thread until the
            // form closes.
            WaitScreenMaker.Hide();

            MotionTypeByTofesID  mbt = new MotionTypeByTofesID(motionType);
            System.Windows.Forms.Application.EnableVisualStyles();
            // Application.Run starts a message loop on the current thread and returns when the
            // form closes, so reading MotionType afterwards sees the user's final choice.
            System.Windows.Forms.Application.Run(mbt);
            MotionType = mbt.MotionType;
            // Reopened with an empty caption; callers set their own caption afterwards.
            WaitScreenMaker.Show("");

        }

        /// <summary>
        /// Runs the CreditorDebtor picker with both party arrays, the motion type and the case
        /// number. Its Creditor and Debtor values become the ordinal numbers used to select
        /// parties.
        /// </summary>
        private void EnableApplication( string CaseHozNum)
        {
            WaitScreenMaker.Hide();

            // The picker gets the arrays themselves, so it sees exactly the parties GetCaseParties
            // loaded.
            CreditorDebtor CD = new CreditorDebtor(this.listCreditor, this.listDebtor, this.MotionType, CaseHozNum);
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(CD);
            CreditorOrdinalNumber = CD.Creditor;
            DebtorOrdinalNumber = CD.Debtor;
            // Reshown so the rest of CreateMotionPdfForEdit runs under the wait screen again.
            WaitScreenMaker.Show("");
        }


        /// <summary>
        /// Shows the TofesIsNotExist window with the message and blocks until it closes. The
        /// callers in this class pass an empty case number and return right after.
        /// </summary>
        private void NotExistsTofes(string CaseHozNum, string errorMessage)
        {
            // Hidden before the modal run so the message window is visible; nothing reopens it
            // here because every caller returns afterwards.
            WaitScreenMaker.Hide();

            TofesIsNotExist CD = new TofesIsNotExist(CaseHozNum, this.MotionType, errorMessage);
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(CD);            
        }


        /// <summary>
        /// Get all relevant case party details for selected case.
        /// </summary>
        private void GetCaseParties(int TelveraCaseId)
        {
            // Two queries on the same repository: true loads creditors into listCreditor and false
            // loads debtors into listDebtor. ToArray materializes each result before Dispose.
            TelveraRepository timLigalRepo = new TelveraRepository();
            listCreditor=timLigalRepo.GetTelveraHozalpCaseParties(TelveraCaseId, true).ToArray();
            listDebtor=timLigalRepo.GetTelveraHozalpCaseParties(TelveraCaseId, false).ToArray();
            timLigalRepo.Dispose();
        }
        #region Create PDF

        /// <summary>
        /// Builds the motion data, picks the form builder and template by MotionType, records the
        /// motion, and fills the template. It returns the file name from the acknowledgement
        /// record. It depends on the case, party and ordinal fields being set first.
        /// </summary>
        private string CreatePdfTarget()
        {
            TelveraRepository timLigalRepo = new TelveraRepository();
            BaseMotion bm = new BaseMotion();
           
            // Built from the fields, so this must follow GetCaseParties and any picker run, or the
            // default ordinal 1 is used.
            UIModelMotion motionModel = GetUIMotionModel();
            // Queried again from the repository rather than reused from CreateMotionPdfForEdit;
            // the value selects the asker side and the predicate rule below.
            bool isCaseTypeDebtor = timLigalRepo.IsCaseTypeDebtor(TelveraCaseID.ToString());

            
            
            #region BaseMotion Header

            // The unit name is looked up by the integer form of UnitId from Helper.nzInt. It is
            // empty when UnitId is null, and the default pair's Value when no unit key matches.
            bm.Header.UnitName = motionModel.CurrentCase.UnitId != null ? OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(motionModel.CurrentCase.UnitId)).Value : string.Empty;
            bm.Header.DateOfMotion = DateTime.Now;
            // Null case numbers become empty strings so the form field is filled with text.
            bm.Header.CaseNum = motionModel.CurrentCase.CaseHozNum != null ? motionModel.CurrentCase.CaseHozNum : string.Empty;
            bm.Header.CaseNumFromUnitedCase = string.Empty;

            #endregion

            #region BaseMotionAsker Header
            // The asker is the side the representative acts for: debtor fields in a debtor-side
            // case, creditor fields otherwise. E.g. a debtor-side case with selected debtor
            // ordinal 2 gives IsDebtor true, SideNumberDebtor "2" and SideNumberCredtor "".
            bm.Asker.IsDebtor = isCaseTypeDebtor == true ? true : false;
            bm.Asker.SideNumberDebtor = isCaseTypeDebtor == true ? motionModel.Debtor.OrdinalNumber.ToString() : "";
            bm.Asker.IsCreditor = isCaseTypeDebtor == true ? false : true;
            bm.Asker.SideNumberCredtor = isCaseTypeDebtor == true ? "" : motionModel.Creditor.OrdinalNumber.ToString();
            bm.Asker.IsOtherCategory = false;
            bm.Asker.OtherCategoryName = string.Empty;
            bm.Asker.NameFirst = isCaseTypeDebtor == true ? motionModel.Debtor.FirstName : motionModel.Creditor.FirstName;
            bm.Asker.NameLast = isCaseTypeDebtor == true ? motionModel.Debtor.LastName : motionModel.Creditor.LastName;
            bm.Asker.IdNum = isCaseTypeDebtor == true ? motionModel.Debtor.AuthenticationId : motionModel.Creditor.AuthenticationId;
            // Set to empty here and overwritten further down with the party's phone number, so the
            // later assignment is the value that stays.
            bm.Asker.PhoneNumber = string.Empty;
            bm.Asker.StreetAndHousedNum = isCaseTypeDebtor == true ? motionModel.Debtor.Address : motionModel.Creditor.Address;
            bm.Asker.Email = string.Empty;
            bm.Asker.LawyerName = motionModel.AttorneyPower.Name;
            // The license number is passed through Helper.nzInt and back to a string, so the form
            // gets its integer form.
            bm.Asker.LicenseNumber = Helper.nzInt(motionModel.AttorneyPower.LicenseNumber).ToString();
            bm.Asker.City = isCaseTypeDebtor == true ? motionModel.Debtor.City : motionModel.Creditor.City;
            bm.Asker.ZipCode = isCaseTypeDebtor == true ? motionModel.Debtor.ZipCode : motionModel.Creditor.ZipCode;
            bm.Asker.PhoneNumber = isCaseTypeDebtor == true ? motionModel.Debtor.PhoneNumber : motionModel.Creditor.PhoneNumber;
            #endregion


            #region BaseMotionPredicate Header


            // The predicate is the opposing side. In a creditor-side case it is the debtor. In a
            // debtor-side case it is the debtor only for the listed motion types, otherwise the
            // creditor. E.g. a debtor-side case with type 20 targets the debtor, and with type 1
            // the creditor.
            var isDebtor =  (isCaseTypeDebtor == false || (isCaseTypeDebtor == true && (MotionType == 51 || MotionType == 33 || MotionType == 50 || MotionType == 55 || MotionType == 61 || MotionType == 62 || MotionType == 20 ||
                                            MotionType == 21 || MotionType == 31 || MotionType == 32)));

            bm.Predicate.IsDebtor = isDebtor==true? true : false;
            // Only a debtor predicate gets a side number; a creditor predicate leaves it empty.
            bm.Predicate.SideNumber = isDebtor == true ? motionModel.Debtor.OrdinalNumber.ToString() : "";
            bm.Predicate.IsCreditor = isDebtor == true ? false : true;
            bm.Predicate.NameFirst = isDebtor == true ? motionModel.Debtor.FirstName : motionModel.Creditor.FirstName;
            bm.Predicate.NameLast = isDebtor == true ? motionModel.Debtor.LastName : motionModel.Creditor.LastName;
            bm.Predicate.IdNum = isDebtor == true ? motionModel.Debtor.AuthenticationId : motionModel.Creditor.AuthenticationId;
            bm.Predicate.StreetAndHousedNum = isDebtor == true ? motionModel.Debtor.Address : motionModel.Creditor.Address;
            bm.Predicate.City = isDebtor == true ? motionModel.Debtor.City : motionModel.Creditor.City;
            bm.Predicate.PhoneNumber = isDebtor == true ? motionModel.Debtor.PhoneNumber : motionModel.Creditor.PhoneNumber;
            
            #endregion


            #region Motion Type

            // motionForPdf holds whatever object the chosen builder returns and is passed as-is to
            // PdfTasks. baseTofesFileName is the template name without extension; it stays "0"
            // when no case matches.
            Object motionForPdf = null;
            string baseTofesFileName = "0";
            switch (MotionType)
            {
                // Most cases pass the BaseMotion and the attorney name; the cases that pass the
                // full model or the attorney object are marked below.
                case 1:
                    motionForPdf = new Create_PDF_504().InsertPdfP504_01( bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "504";
                    break;

                case 2:
                    motionForPdf = new Create_PDF_504().InsertPdfP504_13(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "504";
                    break;

                case 3:
                    // Case 3 passes the full UIModelMotion instead of the BaseMotion, so its
                    // builder reads the model's case, parties and attorney directly.
                    motionForPdf = new Create_PDF_300().InsertPdfP300_56(motionModel);
                    baseTofesFileName = "300";
                    break;

                case 4:
                    motionForPdf = new Create_PDF_504().InsertPdfP504_14(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "504";
                    break;

                case 5:
                    motionForPdf = new Create_PDF_508().InsertPdfP508_83(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "508";
                    break;

                case 6:
                    motionForPdf = new Create_PDF_508().InsertPdfP508_84(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "508";
                    break;

                case 7:
                    motionForPdf = new Create_PDF_504().InsertPdfP504_21(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "504";
                    break;

                case 8:
                    motionForPdf = new Create_PDF_508().InsertPdfP508_57(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "508";
                    break;

                case 9:
                    motionForPdf = new Create_PDF_504().InsertPdfP504_32(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "504";
                    break;

                case 10:
                    motionForPdf = new Create_PDF_506().InsertPdfP506_58(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "506";
                    break;

                case 11:
                    motionForPdf = new Create_PDF_510().InsertPdfP510_52(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "510";
                    break;

                case 12:
                    motionForPdf = new Create_PDF_509().InsertPdfP509_60(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "509";
                    break;

                case 13:
                    motionForPdf = new Create_PDF_505().InsertPdfP505_11(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "505";
                    break;

                case 14:
                    motionForPdf = new Create_PDF_505().InsertPdfP505_24(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "505";
                    break;

                case 15:
                    motionForPdf = new Create_PDF_235().InsertPdfP235_74(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "235";
                    break;

                case 16:
                    motionForPdf = new Create_PDF_233().InsertPdfP233_50(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "233";
                    break;

                case 17:
                    motionForPdf = new Create_PDF_222().InsertPdfP222_116_1(bm, motionModel.AttorneyPower.Name);
                    // The "_V2" suffix is part of the template file name looked up in the PDF
                    // folder, so "222_V2" resolves to 222_V2.pdf, not 222.pdf.
                    baseTofesFileName = "222_V2";
                    break;

                // Uses the same template as case 17 but a different builder method, so both motion
                // types fill one PDF file with different content.
                case 179999:
                    motionForPdf = new Create_PDF_222().InsertPdfP222_116_2(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "222_V2";
                    break;

                case 18:
                    // Case 18 also gets an address string built from the asker side's address,
                    // city and zip joined by single spaces; e.g. address A, city B, zip C become
                    // "A B C".
                    motionForPdf = new Create_PDF_7().InsertPdfP7_73(bm, motionModel.AttorneyPower.Name, isCaseTypeDebtor == true ? motionModel.Debtor.Address + ' ' + motionModel.Debtor.City + ' ' + motionModel.Debtor.ZipCode : motionModel.Creditor.Address + ' ' + motionModel.Creditor.City + ' ' + motionModel.Creditor.ZipCode);
                    baseTofesFileName = "7";
                    break;

                case 19:
                    motionForPdf = new Create_PDF_235().InsertPdfP235_154(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "235";
                    break;

                case 20:
                    motionForPdf = new Create_PDF_400().InsertPdfP400_159(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "400";
                    break;

                case 21:
                    motionForPdf = new Create_PDF_400().InsertPdfP400_59(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "400";
                    break;

                case 22:
                    motionForPdf = new Create_PDF_406().InsertPdfP406_71_Case(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "406";
                    break;

                case 229999:
                    // Same template as case 22 but a different builder method; each of the two
                    // motion types calls its own.
                    motionForPdf = new Create_PDF_406().InsertPdfP406_71_Debtor(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "406";
                    break;

                case 23:
                    motionForPdf = new Create_PDF_223().InsertPdfP223_100(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "223_V2";
                    break;

                case 24:
                    motionForPdf = new Create_PDF_407().InsertPdfP407_110(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "407";
                    break;

                case 25:
                    // Case 25 passes the whole attorney power object rather than just its name.
                    motionForPdf = new Create_PDF_408().InsertPdfP408_111(bm, motionModel.AttorneyPower);
                    baseTofesFileName = "408";
                    break;

                case 289999:
                    motionForPdf = new Create_PDF_507().InsertPdfP507_196_Case(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "507";
                    break;

                case 28:
                    motionForPdf = new Create_PDF_507().InsertPdfP507_196_Debtor(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "507";
                    break;

                case 29:
                    motionForPdf = new Create_PDF_501().InsertPdfP501_200(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "501";
                    break;

                case 30:
                    motionForPdf = new Create_PDF_501().InsertPdfP501_201(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "501";
                    break;

                case 31:
                    motionForPdf = new Create_PDF_401().InsertPdfP401_112(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "401";
                    break;

                case 32:
                    motionForPdf = new Create_PDF_401().InsertPdfP401_113(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "401";
                    break;

                case 33:
                    motionForPdf = new Create_PDF_403().InsertPdfP403_122(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "403";
                    break;

                case 34:
                    motionForPdf = new Create_PDF_505().InsertPdfP505_142(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "505";
                    break;

                case 35:
                    motionForPdf = new Create_PDF_214().InsertPdfP214_61(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "214_V2";
                    break;

                case 36:
                    motionForPdf = new Create_PDF_214().InsertPdfP214_63(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "214_V2";
                    break;

                case 37:
                    motionForPdf = new Create_PDF_214().InsertPdfP214_62(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "214_V2";
                    break;

                case 38:
                    motionForPdf = new Create_PDF_404().InsertPdfP404_86(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "404";
                    break;

                case 39:
                // Nine motion type values share one builder call and the 502 template.
                case 3999991:
                case 3999995:
                case 3999996:
                case 3999997:
                case 3999998:
                case 3999999:
                case 39999910:
                case 39999913:
                    motionForPdf = new Create_PDF_502().InsertPdfP502_101(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "502";
                    break;

                case 41:
                    motionForPdf = new Create_PDF_503().InsertPdfP503_102(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "503";
                    break;

                case 42:
                    motionForPdf = new Create_PDF_409().InsertPdfP409_104(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "409";
                    break;

                case 43:
                    motionForPdf = new Create_PDF_404().InsertPdfP404_134(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "404";
                    break;

                case 45:
                    motionForPdf = new Create_PDF_236().InsertPdfP236_119(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "236";
                    break;

                case 46:
                    motionForPdf = new Create_PDF_218().InsertPdfP218_105(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "218_V2";
                    break;

                case 47:
                    motionForPdf = new Create_PDF_218().InsertPdfP218_135(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "218_V2";
                    break;

                case 48:
                    motionForPdf = new Create_PDF_218().InsertPdfP218_106(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "218_V2";
                    break;

                case 49:
                    motionForPdf = new Create_PDF_218().InsertPdfP218_136(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "218_V2";
                    break;

                case 50:
                    motionForPdf = new Create_PDF_405().InsertPdfP405_302(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "405";
                    break;

                case 51:
                    motionForPdf = new Create_PDF_988().InsertPdfP988(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "988";
                    break;

                case 55:
                    motionForPdf = new Create_PDF_402().InsertPdfP402_306(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "402";
                    break;

                case 56:
                    motionForPdf = new Create_PDF_411().InsertPdfP411_307(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "411";
                    break;

                case 57:
                    motionForPdf = new Create_PDF_234().InsertPdfP234_308(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "234";
                    break;

                case 58:
                    motionForPdf = new Create_PDF_234().InsertPdfP234_309(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "234";
                    break;

                case 59:
                    motionForPdf = new Create_PDF_213().InsertPdfP213_98(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "213";
                    break;

                case 60:
                    motionForPdf = new Create_PDF_213().InsertPdfP213_99(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "213";
                    break;

                case 61:
                    motionForPdf = new Create_PDF_403().InsertPdfP403_210(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "403";
                    break;

                case 63:
                    motionForPdf = new Create_PDF_506().InsertPdfP506_310(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "506";
                    break;

                case 64:
                    motionForPdf = new Create_PDF_214().InsertPdfP214_311(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "214_V2";
                    break;

                case 65:
                    motionForPdf = new Create_PDF_508().InsertPdfP508_55(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "508";
                    break;

                case 68:
                    motionForPdf = new Create_PDF_333().InsertPdfP333_350(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "333_V2";
                    break;

                case 21599991:
                    motionForPdf = new Create_PDF_505().InsertPdfP505_8(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "505";
                    break;

                case 21599992:
                    motionForPdf = new Create_PDF_505().InsertPdfP505_9(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "505";
                    break;

                case 21599993:
                    motionForPdf = new Create_PDF_504().InsertPdfP504_15(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "504";
                    break;

                case 2169999:
                    motionForPdf = new Create_PDF_508().InsertPdfP508_56(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "508";
                    break;

                case 410:
                    motionForPdf = new Create_PDF_410().InsertPdfP410(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "410";
                    break;

                case 500:
                    motionForPdf = new Create_PDF_500().InsertPdfP500_988(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "500";
                    break;

                case 529:
                    // Case 529 passes both the BaseMotion and the full model.
                    motionForPdf = new Create_PDF_529().InsertPdfP529(bm, motionModel);
                    baseTofesFileName = "529";
                    break;

                case 174:
                    motionForPdf = new Create_PDF_174().InsertPdfP174(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "174";
                    break;

                case 511:
                    motionForPdf = new Create_PDF_511().InsertPdfP511(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "511";
                    break;

                case 109999:
                    motionForPdf = new Create_PDF_10().InsertPdfP10_988(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "10";
                    break;

                case 69:
                    motionForPdf = new Create_PDF_512().InsertPdfP512_340(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "512";
                    break;

                case 70:
                    motionForPdf = new Create_PDF_512().InsertPdfP512_341(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "512";
                    break;

                #region Receivership Forms

                case 26:
                    // These receivership builders take the model plus the whole debtor array, not
                    // only the selected debtor, so they can use every debtor in the case.
                    motionForPdf = new MotionAppointmentOfAReceiverForRealEstateProperty().InsertPdfP224_132(bm, motionModel, listDebtor);
                    baseTofesFileName = "224";
                    break;

                case 27:
                    motionForPdf = new MotionAppointmentOfAReceiverForCar().InsertPdfP224_131(bm, motionModel, listDebtor);
                    baseTofesFileName = "224";
                    break;
                case 52:
                    // These receivership builders take the BaseMotion and the full model, with no
                    // attorney name argument.
                    motionForPdf = new MotionApprovalSale().InsertPdfP227_303(bm, motionModel);
                    baseTofesFileName = "227";
                    break;
                case 53:
                    motionForPdf = new MotionSubmissionOfInterimReport().InsertPdfP226_304(bm, motionModel);
                    baseTofesFileName = "226";
                    break;
                case 54:
                    motionForPdf = new MotionSubmissionOfFinalReportReceivership().InsertPdfP229_305(bm, motionModel);
                    baseTofesFileName = "229";
                    break;
                case 67:
                    motionForPdf = new MotionAppointmentOfAReceiverForOther().InsertPdfP224(bm, motionModel, listDebtor);
                    baseTofesFileName = "224";
                    break;
                case 2259999:
                    // Receivership report cases take the full model; the three 228 cases share one
                    // builder class and template but call different methods.
                    motionForPdf = new MotionPrimaryReceiverReport().InsertPdfP225(bm, motionModel);
                    baseTofesFileName = "225";
                    break;
                case 2289999 :
                    motionForPdf = new MotionReceiverReportFinancial().InsertPdfP228(bm, motionModel);
                    baseTofesFileName = "228";
                    break;
                case 22899991:
                    motionForPdf = new MotionReceiverReportFinancial().InsertPdfP228_1(bm, motionModel);
                    baseTofesFileName = "228";
                    break;
                case 22899992 :
                    motionForPdf = new MotionReceiverReportFinancial().InsertPdfP228_2(bm, motionModel);
                    baseTofesFileName = "228";
                    break;
                case 2329999:
                    motionForPdf = new MotionRequestTheConveningOfAGeneral().InsertPdfP232_988(bm, motionModel);
                    baseTofesFileName = "232";
                    break;
                #endregion

                case 77:
                    // Each of these cases has its own template file; they use the same argument
                    // pattern as the general cases.
                    motionForPdf = new Create_PDF_351().InsertPdfP351(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "351";
                    break;
                case 78:
                    motionForPdf = new Create_PDF_352().InsertPdfP352(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "352";
                    break;

                case 82:
                    // Third builder method on the 406 template, next to the case and debtor
                    // variants above.
                    motionForPdf = new Create_PDF_406().InsertPdfP406_76(bm, motionModel.AttorneyPower.Name);
                    baseTofesFileName = "406";
                    break;

            }

            #endregion

            // The acknowledgement is inserted before the PDF is written, and its PdfFileName names
            // the output file. The party names come from the selected creditor and debtor
            // whichever side is asking; the first argument is empty and the last is 0f.
            LegalMotionAck telveraLigalMotionAck = timLigalRepo.InsertLegalMotionAck(string.Empty, TelveraCaseID.ToString(), MotionType, MotionName, motionModel.Creditor.FirstName + " " + motionModel.Creditor.LastName, motionModel.Debtor.FirstName + " " + motionModel.Debtor.LastName, 0f);


            // Filling happens only after the acknowledgement exists, because the output path comes
            // from it.
            PdfTasks PT = new PdfTasks();
            // The template path is the repository's PDF folder plus the base name and ".pdf", e.g.
            // "504" gives 504.pdf in that folder. ToString on the string leaves it unchanged.
            PT.CreateAndFillPdfFromObject(motionForPdf, System.IO.Path.Combine(timLigalRepo.LookupPdfFolder(), baseTofesFileName.ToString() + ".pdf"), telveraLigalMotionAck.PdfFileName, true);

            // Disposed only after both the acknowledgement insert and the folder lookup have used
            // it.
            timLigalRepo.Dispose();
            return telveraLigalMotionAck.PdfFileName;

        }
        

        #endregion

       

        #region Get all relevant model values for motion
        /// <summary>
        /// Get all relevant data(light version) for selected case
        /// </summary>
        private UIModelMotion GetUIMotionModel()
        {
            #region UIModelMotion
            // Assembled entirely from fields; the four lookups are independent, so their order
            // does not matter.
            UIModelMotion motionModel = new UIModelMotion();
            
            // Falls back to an empty TelveraCase when no cases were loaded.
            motionModel.CurrentCase = GetSelectCase();
            // The ordinals are 1 by default or the picker's choice. A party with no matching
            // ordinal gives null here.
            motionModel.Creditor = GetSelectCreditor(CreditorOrdinalNumber);
            motionModel.Debtor = GetSelectDebtor(DebtorOrdinalNumber);
            // Loaded per case id, separately from the parties.
            motionModel.AttorneyPower = GetProfileCurrentAgents();            

            #endregion
            
            return motionModel;
        }

        /// <summary>
        /// Get profile details about the agents of the lawyer
        /// </summary>
        private TelveraAttorneyPower GetProfileCurrentAgents()
        {
            Model.OpenMotion.BaseMotionData baseMotionData = new Model.OpenMotion.BaseMotionData();

            #region Lawyer Details
            // A separate repository instance, disposed before returning.
            TelveraRepository timLigalRepo = new TelveraRepository();
            baseMotionData.LawyerDetails = new Model.OpenMotion.BaseMotionData.LawyerDetailsNode();

            TelveraAttorneyPower telveraAttorneyPower = new TelveraAttorneyPower();

            // The repository result for TelveraCaseID is what this method returns.
            telveraAttorneyPower = timLigalRepo.GetTelveraAttorneyPower(TelveraCaseID);

            timLigalRepo.Dispose();
            #endregion

            return telveraAttorneyPower;
        }

        /// <summary>
        /// Get the creditor with the given ordinal number, or an empty party when there are no creditors.
        /// </summary>
        private TelveraCaseParty GetSelectCreditor(int partyOrdinalNumber=1)
        {
            // An empty TelveraCaseParty is returned when no creditors are loaded, so callers get
            // an object rather than null in that case.
            if (listCreditor == null || listCreditor.Length == 0)
            {
                return new TelveraCaseParty();
            }
            // FirstOrDefault returns null when no creditor has this ordinal; with ordinals 1 and 2
            // loaded, asking for 3 gives null.
            return listCreditor.FirstOrDefault(m => m.OrdinalNumber == partyOrdinalNumber);
        }

        /// <summary>
        /// Get the debtor with the given ordinal number, or an empty party when there are no debtors.
        /// </summary>
        private TelveraCaseParty GetSelectDebtor(int partyOrdinalNumber = 1)
        {
            // An empty TelveraCaseParty is returned when no debtors are loaded, as for creditors.
            if (listDebtor == null || listDebtor.Length == 0)
            {
                return new TelveraCaseParty();
            }
            // Matches on OrdinalNumber as the creditor lookup does, so an unmatched ordinal gives
            // null.
            return listDebtor.FirstOrDefault(m => m.OrdinalNumber == partyOrdinalNumber);
        }

        /// <summary>
        /// Get the first loaded case, or an empty case when none was loaded.
        /// </summary>
        private TelveraCase GetSelectCase()
        {
            // An empty TelveraCase is returned when nothing was loaded; otherwise the first case
            // is used, matching the unit check in CreateMotionPdfForEdit.
            if (listCase == null || listCase.Count == 0)
            {
                return new TelveraCase();
            }
            return listCase[0];
        }
        #endregion



        
    }
}
