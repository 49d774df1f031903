/*
 * Builds a pre-filled, editable motion PDF for one case. CreateMotionPdfForEdit loads the case and
 * its creditor and debtor parties from TelveraRepository. When either side has more than one
 * party, it lets the user pick one in a CreditorDebtor window. It then calls CreatePdfTarget and
 * opens the file that method returns. CreatePdfTarget builds a shared BaseMotion header and asker
 * and predicate parties from a UIModelMotion, hands them to the motion-specific class chosen by
 * MotionType, records an acknowledgement that supplies the output file name, and fills a template
 * PDF named after the form number. The steps pass state through instance fields, so
 * CreateMotionPdfForEdit must set MotionType, TelveraCaseID and the party arrays before
 * CreatePdfTarget or GetUIMotionModel run.
 */
using NetHozlapCommon.Data;
using NetHozlapCommon.Model.LegalObject;
using NetHozlapCommon.Model.OpenMotion;
using NetHozlapCommon.PDFMotionView.Motions;
using NetHozlapCommon.Shared;
using ObroRix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UIOpenMotion = NetHozlapCommon.UImotion.UIOpenMotion;

namespace NetHozlapCommon.PDFMotionView
{
    /// <summary>
    /// One motion-generation run. The single public method drives the whole sequence, and the
    /// private helpers read and write the fields below instead of passing values to each other.
    /// </summary>
    public class BaseMotionPDFView
    {
        private string pdfFileName = string.Empty;
        private string xmlFileName = string.Empty;
        /// <summary>
        /// Display name looked up from MotionType. It is shown in the wait-screen caption and
        /// stored with the acknowledgement record.
        /// </summary>
        private string MotionName = string.Empty;
        /// <summary>
        /// Cases returned for the requested case id. Only the first entry is used, through
        /// GetSelectCase and the First() call in CreateMotionPdfForEdit.
        /// </summary>
        private List<TelveraRepository.TelveraCase> listCase;
        /// <summary>
        /// Drives both the switch in CreatePdfTarget and the predicate-side rules.
        /// MotionCheckByTofesApplication can overwrite it with a choice made in its window.
        /// </summary>
        private int MotionType;
        /// <summary>
        /// Case id passed in by the caller. CreatePdfTarget reads it for the debtor-case check and
        /// for the acknowledgement, and GetProfileCurrentAgents reads it for the attorney lookup.
        /// </summary>
        private int TelveraCaseID;
        /// <summary>
        /// Creditor and debtor arrays filled by GetCaseParties. They go to the CreditorDebtor
        /// window and are searched by OrdinalNumber in GetSelectCreditor and GetSelectDebtor. The
        /// debtor array is also handed to the receiver-appointment handlers.
        /// </summary>
        private TelveraRepository.TelveraCaseParty[] listCreditor;
        private TelveraRepository.TelveraCaseParty[] listDebtor;
        /// <summary>
        /// Ordinals start at 1, so when the selection window is skipped (at most one creditor and
        /// one debtor), the party whose OrdinalNumber is 1 is used.
        /// </summary>
        private int CreditorOrdinalNumber = 1;
        private int DebtorOrdinalNumber = 1;

        /// <summary>
        /// Does nothing; all state is set by CreateMotionPdfForEdit.
        /// </summary>
        public BaseMotionPDFView() { }       

        #region Constructer

        /// <summary>
        /// Entry point. It stores the type and case id, fetches the case and parties, asks for a
        /// party choice only when needed, generates the PDF and opens it. Any exception along the
        /// way is logged and the wait screen is hidden; nothing is rethrown and nothing is
        /// returned, so the caller cannot tell success from failure.
        /// </summary>
        public void CreateMotionPdfForEdit(int motionType, int telveraCaseID)
        {
            try
            {
                // Both values must be in fields before CreatePdfTarget runs, because it reads them
                // from the fields rather than from parameters.
                MotionType = motionType;
                TelveraCaseID = telveraCaseID;
                // FirstOrDefault over key/value pairs returns the default pair when no key
                // matches, so an unknown motion type gives MotionName that pair's default Value
                // instead of throwing.
                MotionName = Data.SysTable.MotionType.motionType.FirstOrDefault(m => m.Key == MotionType).Value;

                // The wait screen stays up through the data and PDF steps. Each dialog helper
                // hides it before opening its window and shows it again afterwards.
                UIOpenMotion.WaitScreenMaker.Show("מייצר טופס" + " " + MotionName);
                UIOpenMotion.WaitScreenMaker.SetSmallCaption("מאתר נתונים מתיק ליגל");

                // This repository instance serves only the case fetch and is disposed immediately
                // after it.
                var Telvera = new TelveraRepository();

                #region Get Case

                listCase = Telvera.GetTelveraHozalpCases(telveraCaseID);
                Telvera.Dispose();
                #endregion

                UIOpenMotion.WaitScreenMaker.SetSmallCaption("מאתר צדדים מתיק ליגל");
                
                // Fills listCreditor and listDebtor, which the check below reads.
                GetCaseParties(telveraCaseID);               

                // Example: two creditors and one debtor open the CreditorDebtor window, while one
                // of each skips it and leaves both ordinals at 1. If the window opens,
                // listCase.First() throws when the case query returned nothing, and that exception
                // lands in the catch below.
                if (listCreditor.Count() > 1 || listDebtor.Count() > 1)
                    EnableApplication(listCase.First().CaseHozNum);

                UIOpenMotion.WaitScreenMaker.SetSmallCaption("מתייק טופס בתיק ליגל");

                // Receives the output path from CreatePdfTarget, which has already written the
                // filled PDF to that path.
                var pdfFileName = CreatePdfTarget();

                UIOpenMotion.WaitScreenMaker.SetSmallCaption("פותח טופס לעריכה...");

                // Opens the generated file so the user can edit it.
                Shared.FileIO.OpenFile(pdfFileName);

                UIOpenMotion.WaitScreenMaker.Hide();
            }
            catch (Exception ex)
            {
                // Catches failures from the repository calls, the dialogs and PDF filling alike.
                // The error is logged and the method ends quietly.
                Logger.Error(ex);
                // Without this, the wait screen would stay on screen after a failure.
                UIOpenMotion.WaitScreenMaker.Hide();
            }
        }

        /// <summary>
        /// Shows the MotionTypeByTofesID window modally, starting from the given type. It then
        /// replaces MotionType with whatever that window ends with, which changes the template the
        /// switch in CreatePdfTarget picks.
        /// </summary>
        private void MotionCheckByTofesApplication(int motionType)
        {
            // Hidden first so the wait screen does not sit over the modal window.
            UIOpenMotion.WaitScreenMaker.Hide();
            MotionTypeByTofesID MotionByTofesID = new MotionTypeByTofesID(motionType);
            Application.EnableVisualStyles();
            // Application.Run blocks this thread in a message loop until the window closes, so the
            // read below sees the final value.
            Application.Run(MotionByTofesID);

            this.MotionType = MotionByTofesID.MotionType;
            // Shown again with an empty caption; the next SetSmallCaption call in the caller
            // supplies the text.
            UIOpenMotion.WaitScreenMaker.Show("");
        }

        /// <summary>
        /// Lets the user pick which creditor and debtor the motion is about. The window gets both
        /// party arrays, the motion type and the case number. After it closes, the chosen ordinals
        /// are stored for GetSelectCreditor and GetSelectDebtor.
        /// </summary>
        private void EnableApplication(string CaseHozNum)
        {
            UIOpenMotion.WaitScreenMaker.Hide();
            CreditorDebtor CreditorOrDebtor = new CreditorDebtor(listCreditor, listDebtor, this.MotionType, CaseHozNum);
            Application.EnableVisualStyles();
            // Blocks until the window closes, so the Creditor and Debtor values read next reflect
            // the user's final choice.
            Application.Run(CreditorOrDebtor);

            // These values are matched against each party's OrdinalNumber, not used as array
            // indexes. A value with no matching party makes the later lookup return the default.
            this.CreditorOrdinalNumber = CreditorOrDebtor.Creditor;

            this.DebtorOrdinalNumber = CreditorOrDebtor.Debtor;

            UIOpenMotion.WaitScreenMaker.Show("");
        }

        /// <summary>
        /// Shows the TofesIsNotExist window modally with the case number and current motion type,
        /// and stores nothing back. The wait screen is hidden and re-shown around it, as in the
        /// other dialog helpers.
        /// </summary>
        private void NotExistsTofes(string CaseHozNum)
        {
            UIOpenMotion.WaitScreenMaker.Hide();
            TofesIsNotExist TofesIsNotExist = new TofesIsNotExist(CaseHozNum,this.MotionType,"");
            Application.EnableVisualStyles();
            Application.Run(TofesIsNotExist);
            UIOpenMotion.WaitScreenMaker.Show("");
        }

        /// <summary>
        /// Runs two queries for the same case: true fetches creditors and false fetches debtors,
        /// judging by which field each result is stored in.
        /// </summary>
        private void GetCaseParties(int TelveraCaseId)
        {
            TelveraRepository telvera = new TelveraRepository();
            // ToArray enumerates the results before the repository is disposed two lines later, so
            // the arrays keep their items afterwards.
            listCreditor = telvera.GetTelveraHozalpCaseParties(TelveraCaseId, true).ToArray();
            listDebtor = telvera.GetTelveraHozalpCaseParties(TelveraCaseId, false).ToArray();
            telvera.Dispose();
        }

        /// <summary>
        /// Builds the shared BaseMotion data, runs the motion-specific handler, records an
        /// acknowledgement and fills the template. It returns the path of the written PDF. It
        /// relies on MotionType, TelveraCaseID, the party arrays and the selected ordinals already
        /// being set.
        /// </summary>
        private string CreatePdfTarget()
        {
            var repo = new TelveraRepository();
            // Common header and party data that most handlers below receive along with the UI
            // model.
            var motion = new ObroRix.ViewModel.BaseMotion();
            // Both are set by the switch: the object of field values to write, and the form number
            // that names the template file.
            object sourcePdfObject = null;
            int sourceMotionType = 0;

            // Built first because every section below reads from it.
            var motionModel = this.GetUIMotionModel();
            // The case id is passed as a string. The result decides which party fills the asker
            // side and, for most motion types, the predicate side.
            bool isCaseTypeDebtor = repo.IsCaseTypeDebtor(this.TelveraCaseID.ToString());

            #region Info Of Case and Lawyer That Appointed For This Case.

            // A null case number becomes empty. GetSelectCase returns a new empty case when
            // nothing was loaded, so there is always an object to read here.
            motion.Header.CaseNum = motionModel.CurrentCase.CaseHozNum != null ? motionModel.CurrentCase.CaseHozNum : string.Empty;
            motion.Header.CaseNumFromUnitedCase = string.Empty;
            motion.Header.DateOfMotion = DateTime.Now;
            // The unit id goes through Helper.nzInt and is looked up in the organisation-unit
            // table. A null unit id skips the lookup.
            motion.Header.UnitName = motionModel.CurrentCase.UnitId != null ? Data.SysTable.OrganizationUnit.Units.FirstOrDefault(u => u.Key == Helper.nzInt(motionModel.CurrentCase.UnitId)).Value : string.Empty;
            // When no unit key matches, the lookup can still produce a null Value, so it is
            // coalesced to an empty string here.
            motion.Header.UnitName = motion.Header.UnitName ?? string.Empty;
            motion.Header.MultiCaseNum = string.Empty;

            #endregion

            #region Asker Param  !!! if is debtor Asker set to creditor and the fill with debtor data !!!
            // Rule for this section: the asker is the debtor in a debtor case and the creditor
            // otherwise. Every party field below follows that choice, while the lawyer name and
            // licence always come from AttorneyPower whichever party is chosen.
            motion.Asker.Email = string.Empty;
            motion.Asker.IdNum = isCaseTypeDebtor ? motionModel.Debtor.AuthenticationId : motionModel.Creditor.AuthenticationId;
            // IsCreditor and IsDebtor are set as opposites, so exactly one is true.
            motion.Asker.IsCreditor = isCaseTypeDebtor ? false : true;
            motion.Asker.IsDebtor = isCaseTypeDebtor ? true : false;
            motion.Asker.NameFirst = isCaseTypeDebtor ? motionModel.Debtor.FirstName : motionModel.Creditor.FirstName;
            motion.Asker.NameLast = isCaseTypeDebtor ? motionModel.Debtor.LastName : motionModel.Creditor.LastName;
            motion.Asker.LawyerName = motionModel.AttorneyPower.Name;
            // The licence value passes through Helper.nzInt and is written back as a string.
            motion.Asker.LicenseNumber = Helper.nzInt(motionModel.AttorneyPower.LicenseNumber).ToString();
            motion.Asker.StreetAndHousedNum = isCaseTypeDebtor ? motionModel.Debtor.Address : motionModel.Creditor.Address;
            motion.Asker.City = isCaseTypeDebtor ? motionModel.Debtor.City : motionModel.Creditor.City;
            motion.Asker.PhoneNumber = string.Empty;
            // The side number is the chosen party's ordinal, written as text.
            motion.Asker.SideNumber = isCaseTypeDebtor == false ? motionModel.Creditor.OrdinalNumber.ToString() : motionModel.Debtor.OrdinalNumber.ToString(); ;
            motion.Asker.OtherCategoryName = string.Empty;
            motion.Asker.ZipCode = isCaseTypeDebtor ? motionModel.Debtor.ZipCode : motionModel.Creditor.ZipCode;

            #endregion

            #region Predicate Param !!! if is debtor Predicate set to debtor and the fill with Creditor data !!!

            motion.Predicate.Email = string.Empty;
            // Rule for the predicate side: the debtor fills it when the case is not a debtor case,
            // or when it is one and MotionType is 20, 21, 31, 32, 33, 50, 51, 55, 61 or 62;
            // otherwise the creditor does. Example: a debtor case with type 51 puts the debtor on
            // both sides, while a debtor case with type 1 puts the creditor here. The same test is
            // repeated in each field below, so changing the list means editing every copy.
            motion.Predicate.IdNum = (!isCaseTypeDebtor || (isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32))) ? 
                motionModel.Debtor.AuthenticationId : motionModel.Creditor.AuthenticationId; 
            // This is false exactly when debtor data fills the predicate, and the IsDebtor line
            // below is its opposite.
            motion.Predicate.IsCreditor = (!isCaseTypeDebtor || (isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32))) ? false : true;
            motion.Predicate.IsDebtor = (!isCaseTypeDebtor || (isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32))) ? true : false;
            // Name, address and city use the same test as IdNum, so they always come from the same
            // party as the id.
            motion.Predicate.NameFirst = (!isCaseTypeDebtor || (isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32))) ? 
                motionModel.Debtor.FirstName : motionModel.Creditor.FirstName;
            motion.Predicate.NameLast = (!isCaseTypeDebtor || (isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32))) ? motionModel.Debtor.LastName : motionModel.Creditor.LastName;
            motion.Predicate.StreetAndHousedNum = (!isCaseTypeDebtor || (isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32))) ? motionModel.Debtor.Address : motionModel.Creditor.Address;
            motion.Predicate.City = (!isCaseTypeDebtor || (isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32))) ? motionModel.Debtor.City : motionModel.Creditor.City;
            motion.Predicate.PhoneNumber = string.Empty;
            // Same choice as IdNum, written differently: a non-debtor case takes the debtor
            // ordinal, and a debtor case takes the creditor ordinal unless MotionType is in the
            // list. Examples: a creditor case gives the debtor ordinal, a debtor case with type 33
            // gives the debtor ordinal, and a debtor case with type 5 gives the creditor ordinal.
            motion.Predicate.SideNumber = isCaseTypeDebtor ?
                (!(isCaseTypeDebtor && (this.MotionType == 51 || this.MotionType == 33 || this.MotionType == 50 || this.MotionType == 55
                || this.MotionType == 61 || this.MotionType == 62 || this.MotionType == 20 || this.MotionType == 21 || this.MotionType == 31 || this.MotionType == 32)) ? 
                motionModel.Creditor.OrdinalNumber.ToString() : motionModel.Debtor.OrdinalNumber.ToString()) : 
                motionModel.Debtor.OrdinalNumber.ToString();
            motion.Predicate.OtherCategoryName = string.Empty;

            #endregion

            // Each case builds the field-value object with a motion-specific class and sets the
            // template number. Many motion types share a template; for example, 1, 2, 4 and 7 all
            // use 215. Handlers differ in what they take: some get the model, some only the lawyer
            // name, and some also get the debtor array.
            switch (MotionType)
            {
                case 1://chattel_seizure Motion_01
                    sourcePdfObject = new MotionChattelSeizure().InsertPdfP215_01(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 2://seizure_car Motion_13
                    sourcePdfObject = new MotionSeizureCar().InsertPdfP215_13(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 3://third_party_seizure
                    // This handler takes only the UI model and not the BaseMotion built above, so
                    // the header and party sections do not reach it.
                    sourcePdfObject = new MotionThirdPartySeizure().InsertPdfP300(motionModel);
                    sourceMotionType = 300;
                    break;
                case 4:// real_estate_foreclosure_listing Motion_14
                    sourcePdfObject = new MotionRealEstateForeclosureListing().InsertPdfP215_14(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 5:// renewed_financial_creditor Motion_83
                    sourcePdfObject = new MotionRenewedFinancialCreditor().InsertPdfP216_83(motion, motionModel);
                    sourceMotionType = 216;
                    break;
                case 6:// exercise_renewed_financial_creditor Motion_84
                    sourcePdfObject = new MotionExerciseRenewedFinancialCreditor().InsertPdfP216_84(motion, motionModel);
                    sourceMotionType = 216;
                    break;
                case 7:// expel_seizure Motion_21
                    sourcePdfObject = new MotionExpelSeizure().InsertPdfP215_21(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 8:// third_party_seizure_realization Motion_57
                    sourcePdfObject = new MotionThirdPartySeizureRealization().InsertPdfP216_57(motion, motionModel);
                    sourceMotionType = 216;
                    break;
                case 9:// seizure_catch_car Motion_32
                    sourcePdfObject = new MotionCatchCar().InsertPdfP215_32(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 10:// leaving_prevention Motion_58
                    sourcePdfObject = new MotionLeavingPrevention().InsertPdfP217_58(motion, motionModel);
                    sourceMotionType = 217;
                    break;
                case 11:// arrest_order Motion_52
                    sourcePdfObject = new MotionArrestOrder().InsertPdfP217_52(motion, motionModel);
                    sourceMotionType = 217;
                    break;
                case 12:// habeas_corpus Motion_60
                    sourcePdfObject = new MotionHabeasCorpus().InsertPdfP217_60(motion, motionModel);
                    sourceMotionType = 217;
                    break;
                case 13:// eviction_notice Motion_11
                    sourcePdfObject = new MotionEvictionNotice().InsertPdfP215_11(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 14:// removal_order Motion_24
                    sourcePdfObject = new MotionRemovalOrder().InsertPdfP215_24(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 15:// add_case_to_union Motion_74
                    sourcePdfObject = new MotionAddCaseToUnion().InsertPdfP222_74(motion, motionModel);
                    sourceMotionType = 222;
                    break;
                case 16:// providing_an_installment_billing_charging_order_change Motion_50
                    sourcePdfObject = new MotionProvidingAnInstallmentBillingChargingOrderChange().InsertPdfP222_50(motion, motionModel);
                    sourceMotionType = 222;
                    break;
                case 17:// declaring_have_limited_debtor Motion_116
                    sourcePdfObject = new MotionDeclaringHaveLimitedDebtor().InsertPdfP222_116(motion, motionModel);
                    sourceMotionType = 222;
                    break;
                case 18:// consolidation_cases_under_chapter_VII-3_of Motion_73
                    sourcePdfObject = new MotionConsolidationCasesUnderChapterVII3Of().InsertPdfP222_73(motion, motionModel);
                    sourceMotionType = 222;
                    break;
                case 19:// file_union_cancel Motion_154
                    sourcePdfObject = new MotionFilesUnionCancel().InsertPdfP222_154(motion, motionModel);
                    sourceMotionType = 222;
                    break;
                case 20:// summit_debtor_for_investigation Motion_159
                    // Investigation and sitting handlers, like the other cases passing
                    // AttorneyPower.Name, get only the lawyer's name alongside the BaseMotion.
                    sourcePdfObject = new MotionSummitDebtorForInvestigation().InsertPdfP212_159(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 212;
                    break;
                case 21:// third_party_investigation Motion_59
                    sourcePdfObject = new MotionThirdPartyInvestigation().InsertPdfP212_59(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 212;
                    break;
                case 22:// close_case Motion_71
                    sourcePdfObject = new MotionCloseCase().InsertPdfP231_71(motion, motionModel);
                    sourceMotionType = 231;
                    break;
                case 23:// add_debtor Motion_100
                    sourcePdfObject = new MotionAddDebtor().InsertPdfP219_100(motion, motionModel);
                    sourceMotionType = 219;
                    break;
                case 24:// representative_change_account Motion_110
                    sourcePdfObject = new MotionRepresentativeChangeAccount().InsertPdfP219_110(motion, motionModel);
                    sourceMotionType = 219;
                    break;
                case 25:// change_representation Motion_111
                    sourcePdfObject = new MotionChangeRepresentation().InsertPdfP219_111(motion, motionModel);
                    sourceMotionType = 219;
                    break;
                case 26:// appointment_of_a_receiver_for_real_estate_property Motion_132
                    // The receiver-appointment handlers also get the full debtor array, not just
                    // the selected debtor.
                    sourcePdfObject = new MotionAppointmentOfAReceiverForRealEstateProperty().InsertPdfP224_132(motion, motionModel, listDebtor);
                    sourceMotionType = 224;
                    break;
                case 27:// appointment_of_a_receiver_for_car Motion_131
                    sourcePdfObject = new MotionAppointmentOfAReceiverForCar().InsertPdfP224_131(motion, motionModel, listDebtor);
                    sourceMotionType = 224;
                    break;
                case 28:// reviving_case_debtor Motion_196
                    sourcePdfObject = new MotionRevivingCaseDebtor().InsertPdfP231_196(motion, motionModel);
                    sourceMotionType = 231;
                    break;
                case 29:// recurrent_warning_production Motion_200
                    sourcePdfObject = new MotionRecurrentWarningProduction().InsertPdfP217_200(motion, motionModel);
                    sourceMotionType = 217;
                    break;
                case 30:// personal_warning_delivery Motion_201
                    sourcePdfObject = new MotionPersonalWarningDelivery().InsertPdfP217_201(motion, motionModel);
                    sourceMotionType = 217;
                    break;
                case 31:// sitting_date_delay Motion_112
                    sourcePdfObject = new MotionSittingDateDelay().InsertPdfP212_112(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 212;
                    break;
                case 32:// sitting_date_cancel Motion_113
                    sourcePdfObject = new MotionSittingDateCancel().InsertPdfP212_113(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 212;
                    break;
                case 33:// transfer_to_other_unit Motion_122
                    sourcePdfObject = new MotionTransferToOtherUnit().InsertPdfP211_122(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 211;
                    break;
                case 34:// add_an_injunction Motion_142
                    sourcePdfObject = new MotionAddAnInjunction().InsertPdfP217_142(motion, motionModel);
                    sourceMotionType = 217;
                    break;
                case 35:// execution_proceeding_delay Motion_61
                    sourcePdfObject = new MotionExecutionProceedingDelay().InsertPdfP214_61(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 214;
                    break;
                case 36:// execution_proceeding_renovation Motion_63
                    sourcePdfObject = new MotionExecutionProceedingRenovation().InsertPdfP214_63(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 214;
                    break;
                case 37:// execution_proceeding_cancel Motion_62
                    sourcePdfObject = new MotionExecutionProceedingCancel().InsertPdfP214_62(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 214;
                    break;
                case 38:// finance_change_delay_cancellation_delay Motion_86
                    sourcePdfObject = new MotionDelayFinanceChangeDelayCancellationDelay().InsertPdfP220_86(motion, motionModel);
                    sourceMotionType = 220;
                    break;
                case 39:// increasing_adding_debt,buffer_fund,frequency_dollar_exchange Motion_101 
                // All of these labels fall through to the same handler and template 220.
                case 3999991: // frequency_changing
                case 3999995:
                case 3999996:
                case 3999997:
                case 3999998:
                case 3999999:
                case 39999910:
                case 39999913:
                    sourcePdfObject = new MotionIncreasingAddingDebtFund().InsertPdfP220_101(motion, motionModel);
                    sourceMotionType = 220;
                    break;
                case 41:// decrease_debt Motion_102
                    sourcePdfObject = new MotionDecreaseDebt().InsertPdfP220_102(motion, motionModel.AttorneyPower.Name);
                    sourceMotionType = 220;
                    break;
                case 42:// calculation_rule_change_case Motion_104
                    sourcePdfObject = new MotionCalculationRuleChangeCase().InsertPdfP220_104(motion, motionModel);
                    sourceMotionType = 220;
                    break;
                case 43:// forfeiture_refund_guarantee Motion_134
                    sourcePdfObject = new MotionForfeitureRefundGuarantee().InsertPdfP220_134(motion, motionModel);
                    sourceMotionType = 220;
                    break;
                case 45:// paid_claim_request Motion_119
                    sourcePdfObject = new MotionPaidClaimRequest().InsertPdfP218_119(motion, motionModel);
                    sourceMotionType = 218;
                    break;
                case 46:// execution_of_the_deed Motion_105
                    sourcePdfObject = new MotionExecutionOfTheDeed().InsertPdfP218_105(motion, motionModel);
                    sourceMotionType = 218;
                    break;
                case 47:// extension_of_time_execution_of_the_deed Motion_135
                    sourcePdfObject = new MotionExtensionOfTimeExecutionOfTheDeed().InsertPdfP218_135(motion, motionModel);
                    sourceMotionType = 218;
                    break;
                case 48:// making_a_claim Motion_106
                    sourcePdfObject = new MotionMakingAClaim().InsertPdfP218_106(motion, motionModel);
                    sourceMotionType = 218;
                    break;
                case 49:// extension_of_time_making_a_claim Motion_136
                    sourcePdfObject = new MotionExtensionOfTimeMakingAClaim().InsertPdfP218_136(motion, motionModel);
                    sourceMotionType = 218;
                    break;
                case 50:// giving_effect_to_a_decision_of_a_compromise_or_arrangement  Motion_302
                    sourcePdfObject = new MotionGivingEffectToAADecisionOfAcompromiseOrArrangement().InsertPdfP211_302(motion, motionModel);
                    sourceMotionType = 211;
                    break;
                case 51:// general_request  Motion_988
                    sourcePdfObject = new MotionGeneralRequest().InsertPdfP211_988(motion, motionModel);
                    sourceMotionType = 211;
                    break;
                case 52:// approval_sale  Motion_303
                    sourcePdfObject = new MotionApprovalSale().InsertPdfP227_303(motion, motionModel);
                    sourceMotionType = 227;
                    break;
                case 53:// submission_of_interim_report  Motion_304
                    sourcePdfObject = new MotionSubmissionOfInterimReport().InsertPdfP226_304(motion, motionModel);
                    sourceMotionType = 226;
                    break;
                case 54:// submission_of_final_report_receivership  Motion_305
                    sourcePdfObject = new MotionSubmissionOfFinalReportReceivership().InsertPdfP229_305(motion, motionModel);
                    sourceMotionType = 229;
                    break;
                case 55:// decision_inThe_absence  Motion_306
                    sourcePdfObject = new MotionDecisionIntheAbsence().InsertPdfP211_306(motion, motionModel);
                    sourceMotionType = 211;
                    break;
                case 56:// change_factor_details_Not_Representative  Motion_307
                    sourcePdfObject = new MotionChangeFactorDetailsNotRep().InsertPdfP219_307(motion, motionModel);
                    sourceMotionType = 219;
                    break;
                case 57:// third_party_debt_obligation_verse  Motion_308
                    sourcePdfObject = new MotionThirdPartyDebtObligationVerse().InsertPdfP218_308(motion, motionModel);
                    sourceMotionType = 218;
                    break;
                case 58:// billing_loyal_receiver_debt_verse  Motion_309
                    sourcePdfObject = new MotionBillingLoyalReceiverDebtVerse().InsertPdfP218_309(motion, motionModel);
                    sourceMotionType = 218;
                    break;
                case 59:// an_order_to_provide_information  Motion_98
                    sourcePdfObject = new MotionAnOrderToProvideInformation().InsertPdfP213_98(motion, motionModel);
                    sourceMotionType = 213;
                    break;
                case 60:// review_the_information  Motion_99
                    sourcePdfObject = new MotionReviewTheInformation().InsertPdfP213_99(motion, motionModel);
                    sourceMotionType = 213;
                    break;
                case 61:// the_transfer_of_the_ordinary_course  Motion_210
                    sourcePdfObject = new MotionTheTransferOfTheOrdinaryCourse().InsertPdfP211_210(motion, motionModel);
                    sourceMotionType = 211;
                    break;
                case 62:// notice_of_how_completion_of_an_abbreviated_pathway  Motion_212
                    sourcePdfObject = new MotionNoticeOfHowCompletionOfAnAbbreviatedPathway().InsertPdfP211_212(motion, motionModel);
                    sourceMotionType = 211;
                    break;
                case 63:// restrictions_must_not_limited_measures  Motion_310
                    sourcePdfObject = new MotionRestrictionsMustNotLimitedMeasures().InsertPdfP231_310(motion, motionModel);
                    sourceMotionType = 231;
                    break;
                case 64:// limit_unlimited_debtor_cancel  Motion_311
                    sourcePdfObject = new MotionLimitUnlimitedDebtorCancel().InsertPdfP214_311(motion, motionModel);
                    sourceMotionType = 214;
                    break;
                case 65:// foreclosure_renewed  Motion_55
                    sourcePdfObject = new MotionForeclosureRenewed().InsertPdfP216_55(motion, motionModel);
                    sourceMotionType = 216;
                    break;
                case 229999:// close_debtor Motion_71
                    // This carries the same Motion_71 note as case 22 but uses a different class
                    // and template 214 instead of 231.
                    sourcePdfObject = new MotionCloseDebtor().InsertPdfP214_71(motion, motionModel);
                    sourceMotionType = 214;
                    break;
                case 21599991:// notice_of_the_making_of_the_act Motion_08
                    sourcePdfObject = new MotionNoticeOfTheMakingOfTheAct().InsertPdfP215_08(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 21599992:// making_act Motion_09
                    sourcePdfObject = new MotionMakingAct().InsertPdfP215_09(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 21599993:// rights_arising_caveat Motion_15
                    sourcePdfObject = new MotionRightsArisingCaveat().InsertPdfP215_15(motion, motionModel);
                    sourceMotionType = 215;
                    break;
                case 2239999://adding_asset_of_case
                    sourcePdfObject = new MotionAddingAssetOfCase().InsertPdfP223(motion, motionModel);
                    sourceMotionType = 223;
                    break;
                case 67: //appointment_of_a_receiver_for_other  Motion_133
                case 2249999:
                    // Both labels share this handler, which also receives the debtor array.
                    sourcePdfObject = new MotionAppointmentOfAReceiverForOther().InsertPdfP224(motion, motionModel, listDebtor);
                    sourceMotionType = 224;
                    break;
                case 2259999:// primary_receiver_report
                    sourcePdfObject = new MotionPrimaryReceiverReport().InsertPdfP225(motion, motionModel);
                    sourceMotionType = 225;
                    break;
                case 2289999:// receiver_report_financial
                    sourcePdfObject = new MotionReceiverReportFinancial().InsertPdfP228(motion, motionModel);
                    sourceMotionType = 228;
                    break;
                case 2329999: // request_the_convening_of_a_general  Motion_988
                    // This carries the same Motion_988 note as case 51 but writes to template 232.
                    sourcePdfObject = new MotionRequestTheConveningOfAGeneral().InsertPdfP232_988(motion, motionModel);
                    sourceMotionType = 232;
                    break;
                case 68:// evader_debtor_registration  Motion_350
                    sourcePdfObject = new MotionEvaderDebtorRegistration().InsertPdf333_350(motion, motionModel);
                    sourceMotionType = 333;
                    break;
                case 6899991:// evader_debtor_registration  Motion_351
                    sourcePdfObject = new MotionEvaderDebtorRegistration351().InsertPdf333_351(motion, motionModel);
                    sourceMotionType = 333;
                    break;
                case 6899992:// evader_debtor_registration  Motion_353
                    sourcePdfObject = new MotionEvaderDebtorRegistration353().InsertPdf333_353(motion, motionModel);
                    sourceMotionType = 333;
                    break;
                case 69:// state_enter_info  Motion_340
                    sourcePdfObject = new MotionStateEnterInfo().InsertPdfP216_340(motion, motionModel);
                    sourceMotionType = 216;
                    break;
                case 70:// cancel_state_enter_info  Motion_341
                    sourcePdfObject = new MotionCancelStateEnterInfo().InsertPdfP216_341(motion, motionModel);
                    sourceMotionType = 216;
                    break;
                case 2169999:// third_party_seizure_manual_registration  Motion_56
                    sourcePdfObject = new MotionThirdPartySeizureManualRegistration().InsertPdfP216_56(motion, motionModel);
                    sourceMotionType = 216;
                    break;
                case 22899991:
                    // Two further variants of the financial receiver report, each with its own
                    // fill method, share template 228 with case 2289999.
                    sourcePdfObject = new MotionReceiverReportFinancial().InsertPdfP228_1(motion, motionModel);
                    sourceMotionType = 228;
                    break;
                case 22899992:
                    sourcePdfObject = new MotionReceiverReportFinancial().InsertPdfP228_2(motion, motionModel);
                    sourceMotionType = 228;
                    break;
                case 529:// full_information_and_commitment_from_the debtor  Motion_529
                    sourcePdfObject = new MotionQuestionnaireAndWaiverOfConfidentiality().InsertPdfP529(motion, motionModel);
                    sourceMotionType = 529;
                    break;
                case 174:// rokhav Motion_174
                    sourcePdfObject = new MotionRequestForInformationOnTheHeightOfDebtAndAlimony().InsertPdf174(motion, motionModel);
                    sourceMotionType = 174;
                    break;
            }

            // The acknowledgement is recorded before the PDF is written because the output file
            // name comes from the returned record. It stores the case id as text, the type, the
            // display name and the creditor and debtor names, each built as FirstName, a space,
            // then LastName.
            LegalMotionAck motionAck = repo.InsertLegalMotionAck(string.Empty,
                TelveraCaseID.ToString(),
                MotionType,
                MotionName,
                motionModel.Creditor.FirstName + " " + motionModel.Creditor.LastName,
                motionModel.Debtor.FirstName + " " + motionModel.Debtor.LastName, 0f);

            // The template path is the PDF folder plus the form number. Example: MotionType 5 sets
            // 216, so the template is "216.pdf" in repo.LookupPdfFolder(). The values in
            // sourcePdfObject are written into a copy saved as motionAck.PdfFileName.
            new PdfTasks().CreateAndFillPdfFromObject(sourcePdfObject , System.IO.Path.Combine(repo.LookupPdfFolder(), sourceMotionType + ".pdf"), motionAck.PdfFileName, true);

            // Disposed only after both the folder lookup and the acknowledgement have used it.
            repo.Dispose();

            // The caller opens this path.
            return motionAck.PdfFileName;
        }

        #region For properties
        /// <summary>
        /// Assembles the model every section of CreatePdfTarget reads: the first case, the creditor
        /// and debtor matching the stored ordinals, and the attorney record. It must run after
        /// GetCaseParties and any party-selection window, or it picks from stale or empty arrays.
        /// </summary>
        private NetHozlapCommon.UImotion.UIOpenMotion.UIModelMotion GetUIMotionModel()
        {
            UIOpenMotion.UIModelMotion motionModel = new UIOpenMotion.UIModelMotion()
            {
                CurrentCase = this.GetSelectCase(),
                Creditor = GetSelectCreditor(this.CreditorOrdinalNumber),
                Debtor = this.GetSelectDebtor(this.DebtorOrdinalNumber),
                AttorneyPower = this.GetProfileCurrentAgents()
            };

            return motionModel;
        }

        /// <summary>
        /// Fetches the attorney record for the current case id through a short-lived repository and
        /// returns it.
        /// </summary>
        private TelveraRepository.TelveraAttorneyPower GetProfileCurrentAgents()
        {
            BaseMotionData baseMotionData = new BaseMotionData();
            baseMotionData.LawyerDetails = new BaseMotionData.LawyerDetailsNode();
            TelveraRepository repo = new TelveraRepository();
            TelveraRepository.TelveraAttorneyPower telveraAttorneyPower = new TelveraRepository.TelveraAttorneyPower();
            // The result comes straight from the repository for TelveraCaseID.
            telveraAttorneyPower = repo.GetTelveraAttorneyPower(this.TelveraCaseID);
            repo.Dispose();
            return telveraAttorneyPower;
        }

        /// <summary>
        /// A null or empty array yields a new blank party, so callers always receive an object in
        /// that case. Otherwise it returns the first creditor whose OrdinalNumber equals the
        /// argument. Example: ordinals 1 and 2 with the argument 2 return the second party; an
        /// argument of 3 returns FirstOrDefault's default.
        /// </summary>
        private TelveraRepository.TelveraCaseParty GetSelectCreditor(int partyOrdinalNumber = 1)
        {
            if (this.listCreditor == null || this.listCreditor.Length == 0)
                return new TelveraRepository.TelveraCaseParty();

            return this.listCreditor.FirstOrDefault(m => m.OrdinalNumber == partyOrdinalNumber);
        }

        /// <summary>
        /// Same lookup as GetSelectCreditor, applied to the debtor array.
        /// </summary>
        private TelveraRepository.TelveraCaseParty GetSelectDebtor(int partyOrdinalNumber = 1)
        {
            if (this.listDebtor == null || this.listDebtor.Length == 0)
                return new TelveraRepository.TelveraCaseParty();

            return this.listDebtor.FirstOrDefault(m => m.OrdinalNumber == partyOrdinalNumber);
        }

        /// <summary>
        /// A null or empty case list yields a new blank case so that CreatePdfTarget has an object
        /// to read.
        /// </summary>
        private TelveraRepository.TelveraCase GetSelectCase()
        {
            if (this.listCase == null || this.listCase.Count == 0)
                return new TelveraRepository.TelveraCase();
            return this.listCase[0]; //the create motion is for the first case in MultyCase list
        }
        #endregion
        #endregion
    }
}
