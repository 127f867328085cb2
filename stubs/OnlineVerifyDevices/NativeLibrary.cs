// Stand-in for the native libraries that OnlineVerify loads by name with LoadLibrary and
// GetProcAddress (through OV_ZZ_TaxEncode), and for that loading itself, which is Windows' kernel32
// and does not exist under Mono on Linux. The libraries it loads are devices and vendor parts that
// are not on this system:
//   scanreco.dll, scanrecoYS.dll  the invoice scanners' SDK;
//   RZFilePro.dll                 the provincial verification platform's file transport;
//   rzutil.dll                    the algorithm handle for the decryption in dlldat.dll.
// None is installed here, so each loads as IntPtr.Zero, the answer the callers already test for
// ("加载rzutil.dll失败!", the platform call's own failure path), and no export is found.
// (Handing out managed functions as exports does not work under Mono: its
// GetDelegateForFunctionPointer gives back the original delegate, which the callers' casts to
// their own delegate types reject.)
using System;

namespace OnlineVerifyDevices
{
    public static class NativeLibrary
    {
        /// <summary>A handle of the named library; IntPtr.Zero, as none of them is installed.</summary>
        public static IntPtr LoadLibrary(string path)
        {
            return IntPtr.Zero;
        }

        /// <summary>The address of an export; IntPtr.Zero, as no library is loaded.</summary>
        public static IntPtr GetProcAddress(IntPtr hModule, string lpProcName)
        {
            return IntPtr.Zero;
        }

        /// <summary>Frees a loaded library; false, as no library is loaded.</summary>
        public static bool FreeLibrary(IntPtr lib)
        {
            return false;
        }
    }
}
