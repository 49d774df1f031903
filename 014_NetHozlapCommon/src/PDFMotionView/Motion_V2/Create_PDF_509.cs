/*
 * Builds a P509 form model flagged IsMotion60 from the header, asker and predicate of the base
 * motion.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_509
    {
        public object InsertPdfP509_60(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Arguments receives the attorney name and the date at call time.
            return new ObroRix.ViewModel.P509
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion60 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
