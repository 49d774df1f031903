using System.Xml.Serialization;

namespace NetHozlapCommon.Model.OpenMotion
{
    /// <summary>
    /// 35 שינוי פרטי גורם שאינו מיוצג
    /// </summary>
    public class BaseMotionChangeFactorDetailsNotRep
    {
        /// <summary>
        /// The three sections are null unless set and are then left out of the XML. Each
        /// Is...Changed flag is paired with the value that follows it.
        /// </summary>
        public IdentificationDataNode IdentificationData{get;set;} //שינוי פרטי גורם שאינו מיוצג
        public AddressDataNode AddressData { get; set; } //שינוי פרטי גורם שאינו מיוצג
        public CreditAccountDataNode CreditAccountData { get; set; } //שינוי פרטי גורם שאינו מיוצג
        public BaseMotionChangeFactorDetailsNotRep()
        {
        }

        #region IdentificationData
        /// <summary>
        /// Each name is sent alongside its own changed flag.
        /// </summary>
        public class IdentificationDataNode
        {
            public IdentificationDataNode()
            {
            }

            public string IsLastNameChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            public string LastName { get; set; } //שינוי פרטי גורם שאינו מיוצג
            public string IsFirstNameChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            public string FirstName { get; set; } //שינוי פרטי גורם שאינו מיוצג
        }
        #endregion
        #region AddressData
         /// <summary>
         /// The flags and values are all strings, so the flag values are not checked here.
         /// </summary>
         public class AddressDataNode
        {
             public AddressDataNode()
            {
            }
             /// <summary>
             /// שינוי רחוב ובית
             /// </summary>
            public string IsStreetAndBuildingChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// רחוב ובית
            /// </summary>
            public string StreetAndBuilding { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// שינוי עיר
            /// </summary>
            public string IsCityChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// עיר
            /// </summary>
            public string CityID { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// שינוי מיקוד
            /// </summary>
            public string IsZipCodeChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// מיקוד
            /// </summary>
            public string ZipCode { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// שינוי תיאור כתובת
            /// </summary>
            public string IsAddressDescChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// תיאור כתובת
            /// </summary>
            public string AddressDesc { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// שינוי האם הוא שלט
            /// </summary>
            public string IsIsTerrritoriesChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// האם שלט
            /// </summary>
            public string IsTerritories { get; set; } //שינוי פרטי גורם שאינו מיוצג
        }
        #endregion
        #region CreditAccountData
        /// <summary>
        /// Bank, branch and account each carry their own changed flag.
        /// </summary>
        public class CreditAccountDataNode
        {
            public CreditAccountDataNode()
            {

            }
            /// <summary>
            /// שינוי בנק
            /// </summary>
            public string IsBankIDChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// בנק
            /// </summary>
            public string BankID { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// שינוי סניף
            /// </summary>
            public string IsBankBranchIDChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// סניף
            /// </summary>
            public string BankBranchID { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// שינוי מספר חשבון
            /// </summary>
            public string IsAccountNumberChanged { get; set; } //שינוי פרטי גורם שאינו מיוצג
            /// <summary>
            /// מספר חשבון
            /// </summary>
            public string AccountNumber { get; set; } //שינוי פרטי גורם שאינו מיוצג
        }
        #endregion
    }
}
