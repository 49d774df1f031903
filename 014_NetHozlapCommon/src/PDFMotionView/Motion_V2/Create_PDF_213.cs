/*
 * Offers two builders for the P213 form that differ only in the flag they raise, IsMotion98 or
 * IsMotion99. Each copies header, asker and predicate from the base motion and stamps the attorney
 * name and the current date.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_213
    {
        /// <summary>
        /// Returns object, so callers cast to P213 to read the fields back.
        /// </summary>
        public object InsertPdfP213_98(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new ObroRix.ViewModel.P213
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion98 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
        
        /// <summary>
        /// Same as the 98 builder except that IsMotion99 is the flag set; IsMotion98 stays at
        /// P213's default.
        /// </summary>
        public object InsertPdfP213_99(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new ObroRix.ViewModel.P213
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion99 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
