/*
 * Builds a P503 form model flagged IsMotion102, taking the header, asker and predicate of the base
 * motion.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_503
    {
        public object InsertPdfP503_102(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            // Every call reads the clock, so two calls made on either side of midnight give
            // different dates.
            return new P503()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion102 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
