/*
 * Builds a P233 model for motion 50 by copying Header, Asker and Predicate from the base model,
 * raising IsMotion50 and writing today's dd/MM/yyyy date and the name into its existing Arguments.
 */
using System;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_233
    {
        public object InsertPdfP233_50(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion50 = new P233
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion50 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion50;
        }
    }
}
