/*
 * Builds the P232 model from the base model's header, asker and predicate, and puts today's date
 * and the attorney's name into its arguments.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRequestTheConveningOfAGeneral
    {
        public dynamic InsertPdfP232_988(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {
            // "Arguments = { ... }" is a nested initializer: it sets DateCreated and FullName on
            // the Arguments object that the P232 constructor already holds, instead of replacing
            // it.
            P232 currentViewModel = new P232 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPower.AttorneyPower.Name
                }
            };
          
            return currentViewModel;
        }
    }
}
