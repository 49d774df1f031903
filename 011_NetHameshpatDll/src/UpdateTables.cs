namespace NetHameshpatDll
{
    /// <summary>Opens the reference-table update window (its button "עדכן" downloads and stores every table).</summary>
    public class UpdateTables
    {
        public static void UpdateTablesFun()
        {
            using (var form = new ProgressBarForm())
                form.ShowDialog();
        }
    }
}
