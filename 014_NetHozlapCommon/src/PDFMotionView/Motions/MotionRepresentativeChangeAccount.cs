/*
 * Builds the P219 model with IsMotion110 set, copies the header, asker and predicate, and puts the
 * attorney's license number into Motion110.
 */
using ObroRix.ViewModel;

namespace NetHozlapCommon.PDFMotionView.Motions
{
    public class MotionRepresentativeChangeAccount
    {
        public dynamic InsertPdfP219_110(BaseMotion baseModel, UImotion.UIOpenMotion.UIModelMotion AttorneyPower)
        {

            // The nested "Motion110 = { ... }" syntax does not create a new object; it sets
            // NumberLicenseAdvocate on the instance Motion110 already holds after the P219
            // constructor.
            P219 currentViewModel = new P219 {
                Header = baseModel.Header,
                Asker = baseModel.Asker,
                Predicate = baseModel.Predicate,
                IsMotion110 = true,
                Motion110 = { NumberLicenseAdvocate = AttorneyPower.AttorneyPower.LicenseNumber }
            };

            return currentViewModel;
        }
    }
}
