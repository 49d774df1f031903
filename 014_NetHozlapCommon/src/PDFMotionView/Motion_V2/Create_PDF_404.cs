/*
 * Builds P404 form models for motions 134 and 86 through two methods whose bodies match apart from
 * the flag. When the asker is not a creditor, the predicate section is filled from the asker's own
 * contact and identity fields and marked as debtor. In that case the base motion's predicate is
 * not used.
 */
namespace NetHozlapCommon.PDFMotionView.Motion_V2
{
    public class Create_PDF_404
    {
        public object InsertPdfP404_134(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            var model = new ObroRix.ViewModel.P404();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            // A creditor asker keeps the base motion's predicate as supplied.
            if (baseModel.Asker.IsCreditor)
            {
                model.Predicate = baseModel.Predicate;
            }
            else
            {
                // These lines write into the Predicate that P404 creates itself, so it must be
                // non-null after construction. Each field comes from Asker, and the side number is
                // Asker.SideNumber.
                model.Predicate.City = baseModel.Asker.City;
                model.Predicate.NameFirst = baseModel.Asker.NameFirst;
                model.Predicate.NameLast = baseModel.Asker.NameLast;
                model.Predicate.IdNum = baseModel.Asker.IdNum;
                model.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                model.Predicate.SideNumber = baseModel.Asker.SideNumber;
                model.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                model.Predicate.Email = baseModel.Asker.Email;
                // The flags are set to debtor whatever the asker's own flags say.
                model.Predicate.IsCreditor = false;
                model.Predicate.IsDebtor = true;
            }
            model.IsMotion134 = true;
            model.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            model.Arguments.FullName = AttorneyPowerName;
            return model;
        }

        /// <summary>
        /// Follows the same steps as the 134 builder; only IsMotion86 is raised.
        /// </summary>
        public object InsertPdfP404_86(ObroRix.ViewModel.BaseMotion baseModel, string AttorneyPowerName)
        {
            var model = new ObroRix.ViewModel.P404();
            model.Header = baseModel.Header;
            model.Asker = baseModel.Asker;
            if (baseModel.Asker.IsCreditor)
            {
                model.Predicate = baseModel.Predicate;
            }
            else
            {
                model.Predicate.City = baseModel.Asker.City;
                model.Predicate.NameFirst = baseModel.Asker.NameFirst;
                model.Predicate.NameLast = baseModel.Asker.NameLast;
                model.Predicate.IdNum = baseModel.Asker.IdNum;
                model.Predicate.PhoneNumber = baseModel.Asker.PhoneNumber;
                model.Predicate.SideNumber = baseModel.Asker.SideNumber;
                model.Predicate.StreetAndHousedNum = baseModel.Asker.StreetAndHousedNum;
                model.Predicate.Email = baseModel.Asker.Email;
                model.Predicate.IsCreditor = false;
                model.Predicate.IsDebtor = true;
            }
            model.IsMotion86 = true;
            model.Arguments.DateCreated = System.DateTime.Now.ToString("dd/MM/yyyy");
            model.Arguments.FullName = AttorneyPowerName;
            return model;
        }

    }
}
