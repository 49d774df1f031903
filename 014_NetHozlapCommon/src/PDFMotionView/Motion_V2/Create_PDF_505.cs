/*
 * Holds five P505 builders, for motions 8, 9, 11, 24 and 142, whose bodies match except for the
 * flag they raise. Each returns a new P505 with header, asker and predicate assigned from the base
 * motion. Its Arguments receive the attorney name and the current date.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_505
    {
        /// <summary>
        /// Raises only IsMotion8; the other four flags stay at P505's defaults.
        /// </summary>
        public object InsertPdfP505_8(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P505()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion8 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
        /// <summary>
        /// Raises IsMotion9; callers get object back and cast it to P505.
        /// </summary>
        public object InsertPdfP505_9(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P505()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion9 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion11; the date string is formatted day/month/year.
        /// </summary>
        public object InsertPdfP505_11(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P505()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion11 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
        /// <summary>
        /// Raises IsMotion24; Arguments is filled in place, so P505 must create it in its
        /// constructor.
        /// </summary>
        public object InsertPdfP505_24(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P505()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion24 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
        /// <summary>
        /// Raises IsMotion142; each call reads the clock again, so the date is the one at call
        /// time.
        /// </summary>
        public object InsertPdfP505_142(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P505()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion142 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
