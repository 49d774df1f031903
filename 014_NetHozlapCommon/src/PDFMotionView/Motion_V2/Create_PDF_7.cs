/*
 * Builds a P7 form model flagged IsMotion73 from the base motion, with an address passed in
 * separately.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_7
    {
        /// <summary>
        /// The address argument is stored as given, null included, next to the usual sections and
        /// Arguments.
        /// </summary>
        public object InsertPdfP7_73(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName, string address)
        {
            return new P7()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion73 = true,
                Address = address,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };


        }
    }
}
