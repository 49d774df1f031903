namespace NetHozlapTelveraCom
{
    /// <summary>
    /// Plain holder for one case row; both fields start null until set, and no value is checked.
    /// </summary>
    class CaseListViewItem
    {
        string _CaseNumber;

        string _CaseDescription;

        public CaseListViewItem()
        {
        }

        public string CaseNumber
        {
            get { return _CaseNumber; }
            set { _CaseNumber = value; }
        }

        public string CaseDescription
        {
            get { return _CaseDescription; }
            set { _CaseDescription = value; }
        }
    }
}
