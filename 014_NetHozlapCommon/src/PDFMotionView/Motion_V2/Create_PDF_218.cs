/*
 * Builds the P218_V2 form model for motions 105, 106, 135 and 136 from a BaseMotion and a name.
 * Each method copies Header, Asker and Predicate straight from the base model with no role check.
 * It sets its one flag and fills Arguments with today's dd/MM/yyyy date and AttorneyPowerName
 * before returning the model as object.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_218
    {
        public object InsertPdfP218_105(BaseMotion baseModel, string AttorneyPowerName)
        {
            // Arguments = { ... } is a nested object initializer: it sets DateCreated and FullName
            // on the Arguments object P218_V2 already holds instead of creating one, so that
            // object must exist once the constructor finishes.
            var Motion = new P218_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion105 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        public object InsertPdfP218_106(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P218_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion106 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        public object InsertPdfP218_135(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P218_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion135 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }

        public object InsertPdfP218_136(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P218_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion136 = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
     }
}
