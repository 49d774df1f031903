/*
 * Builds a P236 model for motion 119: the three parts are copied from the base model, IsMotion119
 * is raised, and the date and name go into the existing Arguments.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_236
    {
        public object InsertPdfP236_119(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P236
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion119 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
