/*
 * Builds a P351 form model flagged IsMotion351 from only the header and asker of the base motion.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_351
    {
        public object InsertPdfP351(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Predicate is not copied, so the form shows whatever predicate P351 starts with.
            return new ObroRix.ViewModel.P351
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                IsMotion351 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
