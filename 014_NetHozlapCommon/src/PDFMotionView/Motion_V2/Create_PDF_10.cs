/*
 * Turns a shared base motion into a P10 form model flagged as motion 988, stamped with the
 * attorney name and today's date.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_10
    {
        public object InsertPdfP10_988(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // The nested Arguments initializer fills the Arguments object that P10 already holds
            // and does not create a new one, so P10 must have one after construction.
            return new ObroRix.ViewModel.P10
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
