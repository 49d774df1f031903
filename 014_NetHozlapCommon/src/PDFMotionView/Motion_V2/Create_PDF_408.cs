/*
 * Builds a P408 form model for motion 111 from the base motion and an attorney power record. The
 * record's name and licence number go into the Motion111 section's old-name and old-licence
 * fields.
 */
using System;
using ObroRix.ViewModel;
using NetHozlapCommon.Data;
using static NetHozlapCommon.Data.TelveraRepository;
using NetHozlapCommon.Shared;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_408
    {
        public object InsertPdfP408_111(ObroRix.ViewModel.BaseMotion baseModel, TelveraAttorneyPower attorneyPower)
        {
            var model = new P408()
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker
            };
            // For a debtor asker, the predicate is rebuilt from the asker's fields, with
            // SideNumberDebtor as the side number; otherwise the base predicate is kept.
            if (model.Asker.IsDebtor)
            {
                model.Predicate.City = baseModel.Asker.City;
                model.Predicate.NameFirst = baseModel.Asker.NameFirst;
                model.Predicate.NameLast = baseModel.Asker.NameLast;
                model.Predicate.IdNum = baseModel.Asker.IdNum;
                model.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                model.Predicate.SideNumber = baseModel.Asker.SideNumberDebtor;
                model.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                model.Predicate.Email = baseModel.Asker.Email;
                model.Predicate.IsCreditor = false;
                model.Predicate.IsDebtor = true;
            }
            else
            {
                model.Predicate = baseModel.Predicate;
            }
            // Split always returns at least one element, so the first test always passes. For 'Ab
            // Cd Ef', the first name is 'Ab', the last name is 'Cd', and 'Ef' is dropped.
            string[] fullNameOLD = attorneyPower.Name.Split(' ');
            model.Motion111.FirstNameOld = fullNameOLD.Length > 0 ? fullNameOLD[0] : "";
            model.Motion111.LastNameOLD = fullNameOLD.Length > 1 ? fullNameOLD[1] : "";
            model.Motion111.LicenceNumberOLD = attorneyPower.LicenseNumber;
            model.IsMotion111 = true;
            model.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            // Arguments keeps the unsplit name.
            model.Arguments.FullName = attorneyPower.Name;
            return model;
        }
    }
}
