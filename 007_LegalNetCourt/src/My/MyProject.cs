namespace LegalNetCourt.My
{
    /// <summary>The VB "My" objects the code uses: My.Computer and My.Application.</summary>
    internal static class MyProject
    {
        internal static Microsoft.VisualBasic.Devices.Computer Computer { get; } = new Microsoft.VisualBasic.Devices.Computer();
        internal static Microsoft.VisualBasic.ApplicationServices.ApplicationBase Application { get; } = new Microsoft.VisualBasic.ApplicationServices.ApplicationBase();
    }
}
