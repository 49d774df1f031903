/*
 * Builds a P507 form model for two 196 variants, Case and Debtor. Unlike the P406 variants,
 * neither method looks at the asker's role: Predicate is always taken from the base model
 * unchanged. Each raises its own flag and fills the existing Arguments with the dd/MM/yyyy date
 * and name.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_507
    {
        public object InsertPdfP507_196_Case(BaseMotion baseModel, string AttorneyPowerName)
        {
            
           var Motion = new P507
           {
               Header = baseModel.Header,
               Asker = baseModel.Asker,
               Predicate = baseModel.Predicate,
               IsMotion196_Case = true,
               Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
           };
           return Motion;
        }

        /// <summary>
        /// Same construction as InsertPdfP507_196_Case, raising IsMotion196_Debtor instead.
        /// </summary>
        public object InsertPdfP507_196_Debtor(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P507
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion196_Debtor = true,
                Arguments = { DateCreated = DateTime.Now.ToString("dd/MM/yyyy"), FullName = AttorneyPowerName }
            };
            return Motion;
        }
    }
}
