/*
 * Holds five P508 builders, for motions 55, 56, 57, 83 and 84, which share one body and differ
 * only in the flag raised. Each builds a new P508 from the header, asker and predicate of the base
 * motion. Each fills Arguments with the attorney name and the current date.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_508
    {
        /// <summary>
        /// Raises IsMotion55 alone; the other four flags keep P508's defaults.
        /// </summary>
        public object InsertPdfP508_55(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P508()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion55 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion56 and, unlike the P300 builder that sets the same flag, works from a
        /// prepared base motion.
        /// </summary>
        public object InsertPdfP508_56(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P508()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion56 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion57; the result is typed object, so callers cast to P508.
        /// </summary>
        public object InsertPdfP508_57(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P508()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion57 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion83; the date uses the current culture's separator between day, month and
        /// year.
        /// </summary>
        public object InsertPdfP508_83(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P508()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion83 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion84; a null baseModel throws NullReferenceException before anything is
        /// set.
        /// </summary>
        public object InsertPdfP508_84(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P508()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion84 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

    }
}
