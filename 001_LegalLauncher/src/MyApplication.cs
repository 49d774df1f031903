using Microsoft.VisualBasic.ApplicationServices;

namespace Legal.Launcher
{
    // The application events the designer file wires up.
    public partial class MyApplication
    {
        private void MyApplication_Startup(object sender, StartupEventArgs e)
        {
        }

        private void MyApplication_Shutdown(object sender, System.EventArgs e)
        {
        }

        private void MyApplication_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }
    }
}
