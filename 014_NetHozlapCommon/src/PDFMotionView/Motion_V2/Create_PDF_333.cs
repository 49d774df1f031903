/*
 * Builds a P333_V2 form model flagged IsMotion350 from the shared base motion, with the attorney
 * name and the current date in Arguments.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_333
    {
        public object InsertPdfP333_350(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {

            // Returns object, so callers cast to P333_V2.
            return new ObroRix.ViewModel.P333_V2()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion350 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

    }
}
