/*
 * Holds six builders for the P504 form, one for each motion number: 01, 13, 14, 15, 21 and 32.
 * Each builder creates a new P504, assigns header, asker and predicate from the base motion and
 * raises the one flag that matches its name. It also fills Arguments with the attorney name and
 * the current date, while the other five flags keep P504's defaults.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_504
    {
        /// <summary>
        /// Raises IsMotion01; the result is typed object, so callers cast to P504.
        /// </summary>
        public object InsertPdfP504_01(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P504()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion01 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion13 and is otherwise the same as the 01 builder.
        /// </summary>
        public object InsertPdfP504_13(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P504()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion13 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion14; all other fields follow the 01 builder.
        /// </summary>
        public object InsertPdfP504_14(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P504()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion14 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion15, with the same handling of header, asker, predicate and Arguments.
        /// </summary>
        public object InsertPdfP504_15(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P504()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion15 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion21; the date string is day/month/year with the culture's date separator.
        /// </summary>
        public object InsertPdfP504_21(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P504()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion21 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }

        /// <summary>
        /// Raises IsMotion32; like the other builders here, it needs P504 to create Arguments
        /// before the initializer runs.
        /// </summary>
        public object InsertPdfP504_32(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new P504()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion32 = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
