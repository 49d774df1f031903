/*
 * Builds a P227 view model from the base motion, marks the asker as official receiver, and stamps
 * the arguments with today's date and the attorney power's name.
 */
using System;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionApprovalSale
    {
        public object InsertPdfP227_303(BaseMotion baseModel,
                                UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            var model = new ObroRix.ViewModel.P227
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate

            };

            // This writes into the Asker that the initializer just assigned, so it must come after
            // construction.
            model.Asker.IsOfficialReciever = true;

            model.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            model.Arguments.FullName = AttorneyPower.AttorneyPower.Name;


            return model;
        }       

    }
}
