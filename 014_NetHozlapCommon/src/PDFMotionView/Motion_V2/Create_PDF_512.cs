/*
 * Offers two P512 builders, for motions 340 and 341. Each copies header, asker and predicate from
 * the base motion and fills Arguments with the attorney name and the current date.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_512
    {
        /// <summary>
        /// Raises only IsMotion340; IsMotion341 keeps the P512 default.
        /// </summary>
        public object InsertPdfP512_340(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P512
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion340 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Same as the 340 builder, but raises IsMotion341.
        /// </summary>
        public object InsertPdfP512_341(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P512
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion341 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
