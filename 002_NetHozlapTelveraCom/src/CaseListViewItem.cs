namespace NetHozlapTelveraCom
{
    /// <summary>
    /// Plain holder for one case row; both fields start null until set, and no value is checked.
    /// Two rows with the same number and description are equal, so Distinct keeps one row per case.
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

        public override bool Equals(object obj)
        {
            var other = obj as CaseListViewItem;
            return other != null && other._CaseNumber == _CaseNumber && other._CaseDescription == _CaseDescription;
        }

        public override int GetHashCode()
        {
            return (_CaseNumber ?? "").GetHashCode() ^ (_CaseDescription ?? "").GetHashCode();
        }
    }
}
