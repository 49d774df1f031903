/*
 * Builds a P988 model by copying Header, Asker and Predicate, raising IsMotion988 and writing
 * today's dd/MM/yyyy date and the name into its existing Arguments.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_988
    {
        public object InsertPdfP988(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P988
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion988 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
