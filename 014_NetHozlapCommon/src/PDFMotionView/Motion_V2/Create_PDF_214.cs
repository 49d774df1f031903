/*
 * Builds the P214_V2 form model for four motion variants (61, 62, 63 and 311) from a BaseMotion
 * and the name passed as AttorneyPowerName. Each method follows the same path. It copies Header
 * and Asker, sets one motion flag and chooses the Predicate party. It then writes the creation
 * date and the name into Arguments and returns the model typed as object. The only decision is the
 * Predicate: an asker marked as debtor has its own details written into the model's Predicate, and
 * any other asker leaves the base model's Predicate in place.
 */
using ObroRix.ViewModel;
using System;

namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_214
    {
        /// <summary>
        /// Returns object, so callers cast to P214_V2 to reach its fields. Motion.Asker is the same
        /// object as baseModel.Asker, so the IsDebtor test below reads the base model's value.
        /// </summary>
        public object InsertPdfP214_61(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P214_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                IsMotion61 = true,
            };

            if (Motion.Asker.IsDebtor)
            {
                // Writes field by field into the Predicate instance the new P214_V2 already holds;
                // nothing here creates it, so it must exist after construction. SideNumber is
                // taken from SideNumberDebtor, not SideNumber.
                Motion.Predicate.City = baseModel.Asker.City;
                Motion.Predicate.NameFirst = baseModel.Asker.NameFirst;
                Motion.Predicate.NameLast = baseModel.Asker.NameLast;
                Motion.Predicate.IdNum = baseModel.Asker.IdNum;
                Motion.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                Motion.Predicate.SideNumber = baseModel.Asker.SideNumberDebtor;
                Motion.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                Motion.Predicate.Email = baseModel.Asker.Email;
                // Both role flags are forced so the Predicate reads as debtor whatever it held
                // before.
                Motion.Predicate.IsCreditor = false;
                Motion.Predicate.IsDebtor = true;
            }
            else
            {
                // Reached for any asker not marked as debtor, including one with neither role set;
                // the asker's fields are not copied.
                Motion.Predicate = baseModel.Predicate;
            }

            // Local current time formatted day/month/year with zero padding, so day 5 of month 3
            // starts "05/03/"; the slash becomes the current culture's date separator.
            Motion.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = AttorneyPowerName;
            return Motion;
        }

        /// <summary>
        /// Same steps as InsertPdfP214_61; only IsMotion62 is raised.
        /// </summary>
        public object InsertPdfP214_62(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P214_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                IsMotion62 = true,
            };

            if (Motion.Asker.IsDebtor)
            {
                Motion.Predicate.City = baseModel.Asker.City;
                Motion.Predicate.NameFirst = baseModel.Asker.NameFirst;
                Motion.Predicate.NameLast = baseModel.Asker.NameLast;
                Motion.Predicate.IdNum = baseModel.Asker.IdNum;
                Motion.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                Motion.Predicate.SideNumber = baseModel.Asker.SideNumberDebtor;
                Motion.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                Motion.Predicate.Email = baseModel.Asker.Email;
                Motion.Predicate.IsCreditor = false;
                Motion.Predicate.IsDebtor = true;
            }
            else
            {
                Motion.Predicate = baseModel.Predicate;
            }

            Motion.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = AttorneyPowerName;
            return Motion;
        }

        /// <summary>
        /// Same steps as InsertPdfP214_61; only IsMotion63 is raised.
        /// </summary>
        public object InsertPdfP214_63(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P214_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                IsMotion63 = true,
            };

            if (Motion.Asker.IsDebtor)
            {
                Motion.Predicate.City = baseModel.Asker.City;
                Motion.Predicate.NameFirst = baseModel.Asker.NameFirst;
                Motion.Predicate.NameLast = baseModel.Asker.NameLast;
                Motion.Predicate.IdNum = baseModel.Asker.IdNum;
                Motion.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                Motion.Predicate.SideNumber = baseModel.Asker.SideNumberDebtor;
                Motion.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                Motion.Predicate.Email = baseModel.Asker.Email;
                Motion.Predicate.IsCreditor = false;
                Motion.Predicate.IsDebtor = true;
            }
            else
            {
                Motion.Predicate = baseModel.Predicate;
            }

            Motion.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = AttorneyPowerName;
            return Motion;
        }

        public object InsertPdfP214_311(BaseMotion baseModel, string AttorneyPowerName)
        {
            var Motion = new P214_V2
            {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
            };

            if (Motion.Asker.IsDebtor)
            {
                Motion.Predicate.City = baseModel.Asker.City;
                Motion.Predicate.NameFirst = baseModel.Asker.NameFirst;
                Motion.Predicate.NameLast = baseModel.Asker.NameLast;
                Motion.Predicate.IdNum = baseModel.Asker.IdNum;
                Motion.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                Motion.Predicate.SideNumber = baseModel.Asker.SideNumberDebtor;
                Motion.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                Motion.Predicate.Email = baseModel.Asker.Email;
                Motion.Predicate.IsCreditor = false;
                Motion.Predicate.IsDebtor = true;
            }
            else
            {
                Motion.Predicate = baseModel.Predicate;
            }

            // Set after the Predicate branch rather than in the initializer; the branch never
            // reads it, so the result matches the other three methods' pattern.
            Motion.IsMotion311 = true;
            Motion.Arguments.DateCreated = DateTime.Now.ToString("dd/MM/yyyy");
            Motion.Arguments.FullName = AttorneyPowerName;
            return Motion;
        }
    }
}
