namespace NetHameshpatDll
{
    /// <summary>Opens the reference-table update window (its button "עדכן" downloads and stores every table).</summary>
    public class UpdateTables
    {
        public static void UpdateTablesFun()
        {
            // The request and response files go in the XML folders, which a new user does not have yet.
            System.IO.Directory.CreateDirectory(StaticVariables.RequestPath);
            System.IO.Directory.CreateDirectory(StaticVariables.ResponsePath);
            using (var form = new ProgressBarForm())
                form.ShowDialog();
        }
    }
}
