/*
 * Builds a P400 form model for motions 159 and 59. Each method takes Header, Asker and Predicate
 * from the base model as they are and raises its own flag. It sets DateCreated (dd/MM/yyyy, local
 * time) and FullName on the Arguments object the model already holds.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_400
    {
        public object InsertPdfP400_159(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P400
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion159 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        /// <summary>
        /// Same construction as InsertPdfP400_159; only IsMotion59 differs.
        /// </summary>
        public object InsertPdfP400_59(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P400
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion59 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
