using System.IO;

namespace LORVAVEX.PROCNASA.BusinessLayer
{
    /// <summary>
    /// File helpers of the suite.
    /// </summary>
    public static class CLS_FileAccess
    {
        /// <summary>Writes the bytes to the file, replacing it when it exists.</summary>
        public static void WriteFile(string Path, byte[] Data)
        {
            File.WriteAllBytes(Path, Data);
        }
    }
}
