/*
 * Builds a P511 form model from the base motion and the attorney name without raising any motion
 * flag.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_511
    {
        public object InsertPdfP511(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Callers receive object and cast it to P511.
            return new P511()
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
