/*
 * Declares the native GetFileCrc export of CRC.dll, loaded through P/Invoke from the relative path
 * OnlineDeclare\Dll.
 */
using System.Runtime.InteropServices; 



namespace Pelbevio.eTax.OnlineDeclare.ClassLib
{
    public class OD_SB_CRCdll
    {
        [DllImport(@"OnlineDeclare\Dll\CRC.dll")]
        public static extern bool GetFileCrc(string Key, byte[] retcrc);
    }
}
