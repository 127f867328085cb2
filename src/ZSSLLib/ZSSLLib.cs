/*
 * Declares COM interop types for a native component that posts a file to an SSL server and saves
 * the reply, and that checks whether a server can be reached. Creating ZssLClass creates the
 * registered COM object, and its two methods are called through the IDispatch interface _DZssL by
 * dispatch id, with strings passed as BSTRs.
 */
namespace ZSSLLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DZssLEvents_SinkHelper : _DZssLEvents
    {
        /// <summary>
        /// Public so code outside the class can write it; the constructor starts it at zero.
        /// </summary>
        public int m_dwCookie;

        internal _DZssLEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// The extern members have no managed bodies, so each call goes to the registered COM object
    /// with this GUID.
    /// </summary>
    [Guid("C9E5D248-9AB4-43B8-973B-78E565320D74"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ZSSLLib._DZssLEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComImport]
    public class ZssLClass : _DZssL, ZssL, _DZssLEvents_Event
    {
        /// <summary>
        /// Dispatch id 1 must match the native method's id, or the call reaches a different method
        /// or fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern bool PostFileToSSLAndSaveFile([MarshalAs(UnmanagedType.BStr)] string csServer, int lPort, [MarshalAs(UnmanagedType.BStr)] string csUrlObj, [MarshalAs(UnmanagedType.BStr)] string csPostFile, [MarshalAs(UnmanagedType.BStr)] string csSaveFile);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern bool IsServerCanConnect([MarshalAs(UnmanagedType.BStr)] string csServer, int lPort);
    }

    /// <summary>
    /// The DispId values here must agree with those on ZssLClass, because IDispatch calls are
    /// resolved by id.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("C7D497D9-6DC6-43AB-BFBB-3DA1EC26E066"), ComImport]
    public interface _DZssL
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        bool PostFileToSSLAndSaveFile([MarshalAs(UnmanagedType.BStr)] string csServer, int lPort, [MarshalAs(UnmanagedType.BStr)] string csUrlObj, [MarshalAs(UnmanagedType.BStr)] string csPostFile, [MarshalAs(UnmanagedType.BStr)] string csSaveFile);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        bool IsServerCanConnect([MarshalAs(UnmanagedType.BStr)] string csServer, int lPort);
    }
}
