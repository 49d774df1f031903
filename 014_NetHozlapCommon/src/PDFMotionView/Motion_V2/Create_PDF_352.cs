/*
 * Builds a P352 form model flagged IsMotion352, taking header, asker and predicate from the base
 * motion.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_352
    {
        public object InsertPdfP352(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // The date string gives day, month and four-digit year, in that order.
            return new ObroRix.ViewModel.P352
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion352 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
