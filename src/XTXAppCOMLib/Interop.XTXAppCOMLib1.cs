/*
 * Declares an IDispatch COM event interface that reports USB key changes and insertions, plus one
 * delegate per event whose signature matches each method for .NET subscribers.
 */
namespace XTXAppCOMLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [Guid("5EFAF5BA-42CD-4E85-B298-BB550208ADC0")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IXTXAppEvents {
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnUsbkeyChange();
        
        /// <summary>
        /// COM sources invoke events by dispatch ID, so DispId 2 must stay distinct from
        /// OnUsbkeyChange's 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void OnUsbkeyInsert();
    }
    
    [ComVisible(false)]
    public delegate void _IXTXAppEvents_OnUsbkeyChangeEventHandler();
    
    [ComVisible(false)]
    public delegate void _IXTXAppEvents_OnUsbkeyInsertEventHandler();
}
