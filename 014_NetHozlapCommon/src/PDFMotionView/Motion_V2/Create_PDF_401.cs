/*
 * Builds a P401 form model for motions 112 and 113. Both methods copy the base model's Header,
 * Asker and Predicate without any role check and set their flag. They write today's dd/MM/yyyy
 * date and AttorneyPowerName into the model's existing Arguments before returning it as object.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_401
    {
        public object InsertPdfP401_112(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P401
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion112 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        /// <summary>
        /// Same construction as InsertPdfP401_112, raising IsMotion113 instead.
        /// </summary>
        public object InsertPdfP401_113(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P401
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion113 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
