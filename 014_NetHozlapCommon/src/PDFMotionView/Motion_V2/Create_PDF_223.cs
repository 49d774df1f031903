/*
 * Builds a P223_V2 form model flagged IsMotion100, copying header, asker and predicate from the
 * base motion.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_223
    {
        public object InsertPdfP223_100(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // The Arguments block writes into the object P223_V2 already holds, so that object
            // must exist after construction.
            return new ObroRix.ViewModel.P223_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion100 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
