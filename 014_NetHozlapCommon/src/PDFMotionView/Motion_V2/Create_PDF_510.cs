/*
 * Builds a P510 form model flagged IsMotion52, carrying over the sections of the base motion and
 * the attorney name.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_510
    {
        public object InsertPdfP510_52(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Arguments is written into the object P510 already holds.
            return new ObroRix.ViewModel.P510
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion52 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
