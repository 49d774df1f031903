namespace Legal.Launcher.My
{
    /// <summary>The application's settings (My.Settings); the launcher defines none.</summary>
    internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        private static readonly MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

        public static MySettings Default => defaultInstance;
    }
}
