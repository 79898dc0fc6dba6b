/*
 * Asks Windows, through the WinINet connection-state call, whether an internet connection is
 * active, and returns that answer.
 */
using System.Runtime.InteropServices;

namespace AuditaNET.Classes
{
    public class CLS_Internet
    {
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(ref int description, int reservedValue);

        public static bool isConnectedtoInternet()
        {
            int desc = 0;
            // The connection-type flags written into desc are ignored; the reserved second
            // argument must be zero.
            bool conn = InternetGetConnectedState(ref desc, 0);
            return conn;
        }
    }
}
