/*
 * Builds a P409 form model flagged IsMotion104 from the base motion, with the attorney name and
 * the current date.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_409
    {
        public object InsertPdfP409_104(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Header, asker and predicate are assigned from baseModel, not rebuilt.
            return new P409()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion104 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
