namespace App.Configuration
{
    /// <summary>
    /// The App classes' name for the program's settings: AppSettings.Default is
    /// Picture2avi.Properties.Settings.Default.
    /// </summary>
    internal class AppSettings : Picture2avi.Properties.Settings
    {
    }
}
