/*
 * Offers two P501 builders, for motions 200 and 201. Both copy header, asker and predicate from
 * the base motion and fill Arguments with the attorney name and the current date.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_501
    {
        /// <summary>
        /// Only IsMotion200 is raised; IsMotion201 stays at the P501 default.
        /// </summary>
        public object InsertPdfP501_200(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P501()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion200 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Same as the 200 builder, but raises IsMotion201 instead.
        /// </summary>
        public object InsertPdfP501_201(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P501()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion201 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
