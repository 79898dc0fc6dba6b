using System.Drawing;

namespace Server0.Properties
{
    /// <summary>
    /// The program's resources: the configuration file name (relative to the working directory)
    /// and the forms' images, blank placeholders here.
    /// </summary>
    internal static class Resources
    {
        internal static string ConfigFileName
        {
            get { return "Server0Configuration.xml"; }
        }

        internal static Bitmap Time_2
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Symbol_Restricted_12x12
        {
            get { return new Bitmap(12, 12); }
        }

        internal static Bitmap Symbol_Check
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
