/*
 * Provides two P235 builders, for motions 74 and 154. Both copy the same three parts of the base
 * motion and differ only in the flag they raise.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_235
    {
        /// <summary>
        /// A new P235 is built on every call, and the date is read from the clock each time.
        /// </summary>
        public object InsertPdfP235_74(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new ObroRix.ViewModel.P235
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion74 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Identical to the 74 builder apart from setting IsMotion154.
        /// </summary>
        public object InsertPdfP235_154(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new ObroRix.ViewModel.P235
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion154 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
