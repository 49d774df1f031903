/*
 * Builds a P402 model for motion 306 from the base model's Header, Asker and Predicate, raising
 * IsMotion306 and filling the existing Arguments with the date and name.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_402
    {
        public object InsertPdfP402_306(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P402
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion306 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
