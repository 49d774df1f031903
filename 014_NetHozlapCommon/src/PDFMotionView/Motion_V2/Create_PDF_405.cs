/*
 * Builds a P405 model for motion 302 by copying Header, Asker and Predicate, raising IsMotion302
 * and writing the dd/MM/yyyy date and name into the existing Arguments.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_405
    {
        public object InsertPdfP405_302(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P405
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion302 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
