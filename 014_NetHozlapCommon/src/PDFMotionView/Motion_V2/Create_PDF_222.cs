/*
 * Builds P222_V2 form models from the shared base motion in two variants. One flags
 * IsCancelDeclaration and the other IsChangeDeclaration, and each returns a new instance with the
 * attorney name and the current date.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_222
    {
        /// <summary>
        /// Only IsCancelDeclaration is set here; IsChangeDeclaration keeps the P222_V2 default.
        /// </summary>
        public object InsertPdfP222_116_1(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new ObroRix.ViewModel.P222_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsCancelDeclaration = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
        /// <summary>
        /// Mirrors the cancel variant but raises IsChangeDeclaration instead.
        /// </summary>
        public object InsertPdfP222_116_2(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            return new ObroRix.ViewModel.P222_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsChangeDeclaration = true,
                Arguments =
                {
                    DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy"),
                    FullName = AttorneyPowerName
                }
            };
        }
    }
}
