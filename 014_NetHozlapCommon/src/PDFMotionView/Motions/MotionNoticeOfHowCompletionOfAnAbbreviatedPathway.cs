/*
 * Returns a P211 view model for motion 212 with the base motion's header, asker and predicate, and
 * empty argument text signed with the attorney power's name.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionNoticeOfHowCompletionOfAnAbbreviatedPathway
    {
        public object InsertPdfP211_212(BaseMotion baseModel,
                                         UImotion.UIOpenMotion.UIModelMotion attorney)
        {
            // The nested Arguments initializer fills the object P211 already created rather than
            // assigning a new one.
            var model = new ObroRix.ViewModel.P211
            {

                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                
                IsMotion212 = true,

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
