/*
 * Returns a P211 view model for motion 210 with the base motion's header, asker and predicate, and
 * empty argument text signed with the attorney power's name.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionTheTransferOfTheOrdinaryCourse
    {
        public object InsertPdfP211_210(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion attorney)
        {
            // The nested Arguments initializer sets properties on the existing object instead of
            // creating a new one.
            var model = new ObroRix.ViewModel.P211
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,

                IsMotion210 = true,

                Arguments =
                {

                    Arguments = string.Empty,
                    Signature = attorney.AttorneyPower.Name

                }

            };


            return model;
        }
    }
}
