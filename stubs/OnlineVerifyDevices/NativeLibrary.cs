// Stand-in for the native libraries that OnlineVerify loads by name with LoadLibrary and
// GetProcAddress (through OV_ZZ_TaxEncode), and for that loading itself, which is Windows' kernel32
// and does not exist under Mono on Linux. The libraries it loads are devices and vendor parts that
// are not on this system:
//   scanreco.dll, scanrecoYS.dll  the invoice scanners' SDK;
//   RZFilePro.dll                 the provincial verification platform's file transport;
//   rzutil.dll                    the algorithm handle for the encryption in dlldat.dll.
// The scanners' SDK and RZFilePro are not installed, so each loads as IntPtr.Zero, the answer the
// callers already test for (the platform call's own failure path), and no export is found.
// rzutil.dll is only ever handed to dlldat.dll's functions, whose stand-in (Dlldat) does the
// encryption itself: its handle is a token that Dlldat accepts.
// (Handing out managed functions as exports does not work under Mono: its
// GetDelegateForFunctionPointer gives back the original delegate, which the callers' casts to
// their own delegate types reject.)
using System;
using System.IO;

namespace OnlineVerifyDevices
{
    public static class NativeLibrary
    {
        /// <summary>The handle Dlldat's functions take for rzutil.dll.</summary>
        public static readonly IntPtr Rzutil = new IntPtr(1);

        /// <summary>A handle of the named library: Rzutil for rzutil.dll, IntPtr.Zero for the others, as none of them is installed.</summary>
        public static IntPtr LoadLibrary(string path)
        {
            return string.Equals(Path.GetFileName(path ?? string.Empty), "rzutil.dll", StringComparison.OrdinalIgnoreCase) ? Rzutil : IntPtr.Zero;
        }

        /// <summary>The address of an export; IntPtr.Zero, as no library with exports is loaded.</summary>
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
