namespace LegalGoogleCalSync
{
    /// <summary>
    /// Plain holder for the firm's contact details and its TelveraUserName; every property is read
    /// and written as is, with nothing checked.
    /// </summary>
    public class FirmDetails
    {

        private string _FirmName;
        private string _FirmPhoneNumber;
        private string _TelveraUserName;

        public FirmDetails()
        {

        }

        public string FirmName
        {
            get { return _FirmName; }
            set { _FirmName = value; }
        }


        public string FirmPhoneNumber
        {
            get { return _FirmPhoneNumber; }
            set { _FirmPhoneNumber = value; }
        }


        public string TelveraUserName
        {
            get { return _TelveraUserName; }
            set { _TelveraUserName = value; }
        }




    }
}
