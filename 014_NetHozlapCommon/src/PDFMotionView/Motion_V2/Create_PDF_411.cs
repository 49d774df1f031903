/*
 * Builds a P411 form model flagged IsMotion307, carrying over the three sections of the base
 * motion.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_411
    {
        public object InsertPdfP411_307(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // The date comes from the local clock at call time, formatted day/month/year.
            return new ObroRix.ViewModel.P411
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion307 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
