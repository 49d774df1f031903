/*
 * Builds a P500 form model flagged IsMotion988 from the base motion; the P10 builder uses the same
 * flag number.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_500
    {
        public object InsertPdfP500_988(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Returns object, so callers cast to P500 to read it.
            return new ObroRix.ViewModel.P500
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion988 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
