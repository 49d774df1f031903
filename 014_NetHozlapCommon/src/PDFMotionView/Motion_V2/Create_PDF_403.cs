/*
 * Builds a P403 form model for motions 122 and 210. Each method copies Header, Asker and Predicate
 * from the base model unchanged and raises its flag. It fills DateCreated and FullName on the
 * Arguments object P403 already holds, then returns the model as object.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_403
    {
        public object InsertPdfP403_122(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P403
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion122 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        /// <summary>
        /// Same construction as InsertPdfP403_122; only IsMotion210 is raised.
        /// </summary>
        public object InsertPdfP403_210(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P403
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion210 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
