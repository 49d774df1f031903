/*
 * Builds a P506 form model for motions 310 and 58. Both methods copy the base model's Header,
 * Asker and Predicate as they are and set their own flag. They write today's dd/MM/yyyy date and
 * AttorneyPowerName into the Arguments object the model already holds.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_506
    {
        public object InsertPdfP506_310(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P506
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion310 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        /// <summary>
        /// Same construction as InsertPdfP506_310; only IsMotion58 differs.
        /// </summary>
        public object InsertPdfP506_58(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P506
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion58 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
