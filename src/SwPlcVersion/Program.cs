/*
 * Starts the Windows Forms app with a VersionForm as its main window.
 */
namespace SwPlcVersion
{
    internal static class Program
    {
        [System.STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.Run(new VersionForm());
        }
    }
}
