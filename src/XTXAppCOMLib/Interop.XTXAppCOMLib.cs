/*
 * Declares an IDispatch-only COM event interface with a single USB key change notification,
 * dispatched by DispId 1.
 */
namespace XTXAppCOMLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("27D955FD-E864-4369-8DA6-5105DCD94FC5")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IBJCASACEvents {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnUsbkeyChange();
    }
    
    /// <summary>
    /// Hidden from COM; its empty, void signature mirrors OnUsbkeyChange for .NET handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IBJCASACEvents_OnUsbkeyChangeEventHandler();
}
