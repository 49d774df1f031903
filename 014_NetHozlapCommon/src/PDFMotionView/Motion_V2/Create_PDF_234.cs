/*
 * Builds a P234 form model for motions 309 and 308. Both methods copy Header, Asker and Predicate
 * unchanged from the base model and set their own flag. They then write the current dd/MM/yyyy
 * date and AttorneyPowerName into the model's existing Arguments object and return it as object.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_234
    {
        public object InsertPdfP234_309(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P234
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion309 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        /// <summary>
        /// Identical to InsertPdfP234_309 except that IsMotion308 is the flag raised.
        /// </summary>
        public object InsertPdfP234_308(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P234
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion308 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
