/*
 * Builds the P406 form model for three variants (71_Case, 71_Debtor and 76) with identical steps.
 * Each creates the model, copies Header and Asker, picks the Predicate, sets one flag, then writes
 * the date and name into Arguments. The branch tests IsCreditor, where Create_PDF_214 tests
 * IsDebtor. An asker marked as neither role therefore lands in the copy branch here and is
 * recorded in the Predicate as debtor.
 */
using System;
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_406
    {
        public object InsertPdfP406_71_Case(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P406();
            Motion.Header = baseModel.Header;
            Motion.Asker = baseModel.Asker;

            // Reads baseModel.Asker, the same object just stored in Motion.Asker; only a creditor
            // keeps the base model's Predicate.
            if (baseModel.Asker.IsCreditor)
            {
                Motion.Predicate = baseModel.Predicate;
            }
            else
            {
                // Fills the Predicate instance P406 holds after construction; nothing here creates
                // it, so it must already exist.
                Motion.Predicate.City = baseModel.Asker.City;
                Motion.Predicate.NameFirst = baseModel.Asker.NameFirst;
                Motion.Predicate.NameLast = baseModel.Asker.NameLast;
                Motion.Predicate.IdNum = baseModel.Asker.IdNum;
                Motion.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                // Takes Asker.SideNumber here, where the P214 methods take SideNumberDebtor for
                // the same copy.
                Motion.Predicate.SideNumber = baseModel.Asker.SideNumber;
                Motion.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                Motion.Predicate.Email = baseModel.Asker.Email;
                // Both role flags are written so the Predicate reads as debtor regardless of the
                // asker's own flags.
                Motion.Predicate.IsCreditor = false;
                Motion.Predicate.IsDebtor = true;
            }

            // Set after the branch, which does not read it, so its position does not change the
            // result.
            Motion.IsMotion71_Case = true;
            Motion.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = AttorneyPowerName;
            return Motion;
        }

        /// <summary>
        /// Same steps as InsertPdfP406_71_Case, raising IsMotion71_Debtor instead.
        /// </summary>
        public object InsertPdfP406_71_Debtor(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P406();
            Motion.Header = baseModel.Header;
            Motion.Asker = baseModel.Asker;

            if (baseModel.Asker.IsCreditor)
            {
                Motion.Predicate = baseModel.Predicate;
            }
            else
            {
                Motion.Predicate.City = baseModel.Asker.City;
                Motion.Predicate.NameFirst = baseModel.Asker.NameFirst;
                Motion.Predicate.NameLast = baseModel.Asker.NameLast;
                Motion.Predicate.IdNum = baseModel.Asker.IdNum;
                Motion.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                Motion.Predicate.SideNumber = baseModel.Asker.SideNumber;
                Motion.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                Motion.Predicate.Email = baseModel.Asker.Email;
                Motion.Predicate.IsCreditor = false;
                Motion.Predicate.IsDebtor = true;
            }

            Motion.IsMotion71_Debtor = true;
            Motion.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = AttorneyPowerName;
            return Motion;
        }

        /// <summary>
        /// Same steps again, raising IsMotion76.
        /// </summary>
        public object InsertPdfP406_76(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P406();
            Motion.Header = baseModel.Header;
            Motion.Asker = baseModel.Asker;

            if (baseModel.Asker.IsCreditor)
            {
                Motion.Predicate = baseModel.Predicate;
            }
            else
            {
                Motion.Predicate.City = baseModel.Asker.City;
                Motion.Predicate.NameFirst = baseModel.Asker.NameFirst;
                Motion.Predicate.NameLast = baseModel.Asker.NameLast;
                Motion.Predicate.IdNum = baseModel.Asker.IdNum;
                Motion.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                Motion.Predicate.SideNumber = baseModel.Asker.SideNumber;
                Motion.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                Motion.Predicate.Email = baseModel.Asker.Email;
                Motion.Predicate.IsCreditor = false;
                Motion.Predicate.IsDebtor = true;
            }

            Motion.IsMotion76 = true;
            Motion.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = AttorneyPowerName;
            return Motion;
        }
    }
}
