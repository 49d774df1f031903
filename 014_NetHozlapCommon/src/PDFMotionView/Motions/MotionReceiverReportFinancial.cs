/*
 * Builds P228 models for three variants of the same report from the base model's header, asker and
 * predicate. InsertPdfP228 sets no variant flag, InsertPdfP228_2 sets IsReceiversFees, and
 * InsertPdfP228_1 sets IsApprovalOfExpenditures. After construction, all three set the asker's
 * IsOfficialReciever flag and put the attorney's name and today's date into the arguments.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionReceiverReportFinancial
    {
        /// <summary>
        /// This is the plain variant: neither IsReceiversFees nor IsApprovalOfExpenditures is set
        /// in its initializer.
        /// </summary>
        public dynamic InsertPdfP228(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion caseModel)
        {
            P228 currentViewModel = new P228 {
                Header =          baseModel.Header,
                Asker =           baseModel.Asker,
                Predicate =       baseModel.Predicate


            };

            currentViewModel.Asker.IsOfficialReciever = true;
            currentViewModel.Arguments.FullName = caseModel.AttorneyPower.Name;
            // The date is DateTime.Now formatted as dd/MM/yyyy, so it reflects the local clock at
            // the moment the model is built.
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            return currentViewModel;
        }

        /// <summary>
        /// This matches InsertPdfP228 except that it sets IsReceiversFees. Any change to the shared
        /// steps below has to be made in all three methods.
        /// </summary>
        public dynamic InsertPdfP228_2(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion caseModel)
        {
            P228 currentViewModel = new P228 {
                 Header =          baseModel.Header,
                 Asker =           baseModel.Asker,
                 Predicate =       baseModel.Predicate,
                 IsReceiversFees =     true
            };
            currentViewModel.Asker.IsOfficialReciever = true;
            currentViewModel.Arguments.FullName = caseModel.AttorneyPower.Name;
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            return currentViewModel;
        }

        /// <summary>
        /// This matches InsertPdfP228 except that it sets IsApprovalOfExpenditures.
        /// </summary>
        public dynamic InsertPdfP228_1(BaseMotion baseModel,UImotion.UIOpenMotion.UIModelMotion caseModel)
        {
            P228 currentViewModel = new P228
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsApprovalOfExpenditures = true
            };

            currentViewModel.Asker.IsOfficialReciever = true;
            currentViewModel.Arguments.FullName = caseModel.AttorneyPower.Name;
            currentViewModel.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");

            return currentViewModel;
        }
    }
}
