/*
 * Builds a P410 form model from the header, asker and predicate of the base motion; no motion flag
 * is set.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_410
    {
        public object InsertPdfP410(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Arguments must already exist on P410 for the nested initializer to fill it.
            return new ObroRix.ViewModel.P410
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };

        }
    }
}
