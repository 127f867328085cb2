// Stand-in for the part of the CRYPTOCXLib interop assembly (CryptOCX security control) that the
// project's folders src/AxCRYPTOCXLib and src/CRYPTOCXLib do not hold: the control's event interface and its .NET event
// interface. The control raises no events that the code uses, so both are empty. The dispatch
// interface _DCryptOCX and the event provider stay in src/CRYPTOCXLib.
using System.Runtime.InteropServices;

namespace CRYPTOCXLib
{
    /// <summary>Source (event) interface of the CryptOCX control; it declares no events.</summary>
    [ComImport]
    [Guid("95F0A19C-1CE8-4F57-8609-88125E25A9E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DCryptOCXEvents
    {
    }

    /// <summary>.NET event side of _DCryptOCXEvents; empty like the source interface.</summary>
    [ComVisible(false)]
    public interface _DCryptOCXEvents_Event
    {
    }
}
