/*
 * Declares the managed view of an existing COM control's dispatch interface so that .NET code can
 * call the control's members through late binding. Each call is routed by its DispId through
 * IDispatch rather than by vtable position. Every member except AboutBox passes and returns BSTR
 * strings, which are marshalled to and from .NET strings. The interface holds no fields, so any
 * state kept between calls lives in the COM object behind it.
 */
namespace CRYPTOCXLib
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// ComImport with this GUID binds the interface to a dispinterface that already exists in COM
  /// instead of defining a new one. InterfaceIsIDispatch makes the runtime invoke each member
  /// through IDispatch, and the type-library flags mark the interface as hidden and dispatchable.
  /// </summary>
  [ComImportAttribute()]
  [GuidAttribute("0A520B49-A0BB-45AE-B7D7-53FF0F882C58")]
  [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
  public interface _DCryptOCX
  {
    /// <summary>
    /// The DispId is what selects the native member at call time, so these numbers must match the
    /// control's type library. Renaming a method here leaves its call intact, but changing or
    /// swapping a DispId sends the call to a different member.
    /// </summary>
    [DispId(1)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string OpenDevice([MarshalAs(UnmanagedType.BStr)] string strPasswd);
    
    [DispId(2)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string CloseDevice();
    
    [DispId(3)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string VerifyPin([MarshalAs(UnmanagedType.BStr)] string strPasswd);
    
    [DispId(4)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ChangePin([MarshalAs(UnmanagedType.BStr)] string oldPass, [MarshalAs(UnmanagedType.BStr)] string newPass);
    
    [DispId(5)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ChangePinEx();
    
    [DispId(6)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ReadCert([MarshalAs(UnmanagedType.BStr)] string dwCertNum);
    
    /// <summary>
    /// Every argument is typed as a string, so any numeric value the caller means to pass in cbData
    /// or dwHashAlgId must be formatted as text first. The marshaller converts nothing from
    /// integers.
    /// </summary>
    [DispId(7)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string DigestData([MarshalAs(UnmanagedType.BStr)] string pbData, [MarshalAs(UnmanagedType.BStr)] string cbData, [MarshalAs(UnmanagedType.BStr)] string dwHashAlgId);
    
    /// <summary>
    /// Arguments bind by position through IDispatch, so the five strings must arrive in this exact
    /// order: pbData, cbData, dwHashAlgId, pbHash, cbHash.
    /// </summary>
    [DispId(8)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GenerateMac([MarshalAs(UnmanagedType.BStr)] string pbData, [MarshalAs(UnmanagedType.BStr)] string cbData, [MarshalAs(UnmanagedType.BStr)] string dwHashAlgId, [MarshalAs(UnmanagedType.BStr)] string pbHash, [MarshalAs(UnmanagedType.BStr)] string cbHash);
    
    /// <summary>
    /// Here dwHashAlgId comes first, whereas DigestData and GenerateMac put it after the data.
    /// Copying a GenerateMac call without reordering its arguments would put each value in the
    /// wrong slot.
    /// </summary>
    [DispId(9)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string VerifyMac([MarshalAs(UnmanagedType.BStr)] string dwHashAlgId, [MarshalAs(UnmanagedType.BStr)] string pbData, [MarshalAs(UnmanagedType.BStr)] string cbData, [MarshalAs(UnmanagedType.BStr)] string MacData);
    
    /// <summary>
    /// Like every other member, the result comes back only as the returned string, since no out or
    /// ref parameters are declared.
    /// </summary>
    [DispId(10)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SignData([MarshalAs(UnmanagedType.BStr)] string pbData, [MarshalAs(UnmanagedType.BStr)] string cbData, [MarshalAs(UnmanagedType.BStr)] string dwSignAlgId, [MarshalAs(UnmanagedType.BStr)] string signTime, [MarshalAs(UnmanagedType.BStr)] string Flags);
    
    [DispId(11)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string VerifySignFile([MarshalAs(UnmanagedType.BStr)] string SingedData, [MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string Cert);
    
    /// <summary>
    /// GetSrcData and the four parameterless members that follow it take no arguments, so whatever
    /// they act on cannot be supplied through the call itself.
    /// </summary>
    [DispId(12)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetSrcData();
    
    [DispId(13)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string EncryptData();
    
    [DispId(14)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string DecryptData();
    
    /// <summary>
    /// Seven positional BSTR arguments are taken here, and the last two share their names with the
    /// trailing arguments of SignData and SignFile.
    /// </summary>
    [DispId(15)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string EnvelopData([MarshalAs(UnmanagedType.BStr)] string strData, [MarshalAs(UnmanagedType.BStr)] string lenData, [MarshalAs(UnmanagedType.BStr)] string EncAlgid, [MarshalAs(UnmanagedType.BStr)] string RecipientCert, [MarshalAs(UnmanagedType.BStr)] string SignAlgid, [MarshalAs(UnmanagedType.BStr)] string signTime, [MarshalAs(UnmanagedType.BStr)] string Flags);
    
    [DispId(16)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ClientHello([MarshalAs(UnmanagedType.BStr)] string dwFlags);
    
    [DispId(17)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ClientAuth([MarshalAs(UnmanagedType.BStr)] string pbServerHello);
    
    /// <summary>
    /// UnenvelopData takes the enveloped string together with a Cert string, in that order.
    /// </summary>
    [DispId(18)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string UnenvelopData([MarshalAs(UnmanagedType.BStr)] string EnvelopedData, [MarshalAs(UnmanagedType.BStr)] string Cert);
    
    [DispId(19)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SignedDataAttach();
    
    [DispId(20)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SignedDataDetach();
    
    [DispId(21)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string showVersion();
    
    [DispId(22)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ReadUserName([MarshalAs(UnmanagedType.BStr)] string Cert);
    
    [DispId(23)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ReadUserID([MarshalAs(UnmanagedType.BStr)] string Cert);
    
    [DispId(24)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ReadSerialNum([MarshalAs(UnmanagedType.BStr)] string Cert);
    
    /// <summary>
    /// The order here is signed data, source data, SrcDataLen, Cert, whereas VerifySignFile takes
    /// signed data, a file name and Cert. The two are not interchangeable by position.
    /// </summary>
    [DispId(25)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string VerifySign([MarshalAs(UnmanagedType.BStr)] string SingedData, [MarshalAs(UnmanagedType.BStr)] string SrcData, [MarshalAs(UnmanagedType.BStr)] string SrcDataLen, [MarshalAs(UnmanagedType.BStr)] string Cert);
    
    [DispId(26)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string SignFile([MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.BStr)] string SignAlgid, [MarshalAs(UnmanagedType.BStr)] string signTime, [MarshalAs(UnmanagedType.BStr)] string Flags);
    
    [DispId(27)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetIdentifyNum([MarshalAs(UnmanagedType.BStr)] string Cert);
    
    [DispId(28)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string ReadServerCert();
    
    /// <summary>
    /// Both certificates are passed as strings, and the comparison result returns as a string
    /// rather than a bool.
    /// </summary>
    [DispId(29)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string CmpCert([MarshalAs(UnmanagedType.BStr)] string Cert1, [MarshalAs(UnmanagedType.BStr)] string Cert2);
    
    [DispId(30)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string WriteCert([MarshalAs(UnmanagedType.BStr)] string Cert);
    
    /// <summary>
    /// The port is passed as a string like every other argument, so numeric port values need
    /// formatting by the caller.
    /// </summary>
    [DispId(31)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string DeviceChoose([MarshalAs(UnmanagedType.BStr)] string port);
    
    /// <summary>
    /// DispId -552 is the standard DISPID_ABOUTBOX. This is the only member that returns nothing,
    /// so the caller has no result string to inspect.
    /// </summary>
    [DispId(-552)]
    [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void AboutBox();
  }
}
