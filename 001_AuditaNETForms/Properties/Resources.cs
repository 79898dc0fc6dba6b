/*
 * Every property read builds a new blank bitmap, so each caller gets its own image object and
 * nothing is shared between reads.
 */
using System.Drawing;

namespace AuditaNET.Properties
{
    /// <summary>
    /// The program's images, blank placeholders here.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap if_application_get_35652
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Save_icon
        {
            get { return new Bitmap(32, 32); }
        }

        internal static Bitmap Search
        {
            get { return new Bitmap(32, 32); }
        }

        /// <summary>
        /// Unlike the three 32 by 32 images, this one is 16 by 16.
        /// </summary>
        internal static Bitmap Symbol_Check
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
