/*
 * Declares by hand the mobile broadband COM interfaces and enums that the wrappers use, with
 * interop attributes that fix string and array marshaling and HRESULT handling. Calls through
 * these interfaces index the native vtable by declaration order, so each interface lists its
 * members in native order and fills skipped methods with Reserved placeholders. No member uses
 * PreserveSig, so a failing HRESULT is thrown as an exception, and the native final out parameter
 * becomes the C# return value where a method returns one.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.MBN
{
    // =======================================================================
    //  Enumerations
    // =======================================================================

    [Guid("2308C1F7-BDC8-11DC-A8A8-001321F1405F")]
    internal enum ControlCaps
    {
    /// <summary>
    /// Bit flags: a device reports the OR of its capabilities, so 0x41 means manual registration
    /// plus USSD.
    /// </summary>
    MBN_CTRL_CAPS_NONE                 = 0x00000000,  // No extra capabilities
    MBN_CTRL_CAPS_REG_MANUAL           = 0x00000001,  // Support manual registration
    MBN_CTRL_CAPS_HW_RADIO_SWITCH      = 0x00000002,  // HW Radio Switch available to toggle modem power
    MBN_CTRL_CAPS_CDMA_MOBILE_IP       = 0x00000004,  // Supports CDMA MIP
    MBN_CTRL_CAPS_CDMA_SIMPLE_IP       = 0x00000008,  // Supports CDMA SIP
    MBN_CTRL_CAPS_PROTECT_UNIQUEID     = 0x00000010,  // Device requires/supports protecting unique identifier
    MBN_CTRL_CAPS_MODEL_MULTI_CARRIER  = 0x00000020,  // Device is an OEM device with multiple operators using same base model
    MBN_CTRL_CAPS_USSD                 = 0x00000040,  // Supports USSD
    MBN_CTRL_CAPS_MULTI_MODE           = 0x00000080   // Device is enabled in multi mode
    };

    // -----------------------------------------------------------------------
    //  MBN_CELLULAR_CLASS
    [Guid("DCBBBAB6-6002-4BBB-AAEE-338E368AF6FA")]
    internal enum CellularClass
    {
        MBN_CELLULAR_CLASS_NONE  = 0x00000000,
        MBN_CELLULAR_CLASS_GSM   = 0x00000001,
        MBN_CELLULAR_CLASS_CDMA  = 0x00000002,
    }

    // -----------------------------------------------------------------------
    //  MBN_ACTIVATION_STATE
    internal enum ActivationState
    {
        MBN_ACTIVATION_STATE_NONE          = 0,
        MBN_ACTIVATION_STATE_ACTIVATED     = 1,
        MBN_ACTIVATION_STATE_ACTIVATING    = 2,
        MBN_ACTIVATION_STATE_DEACTIVATED   = 3,
        MBN_ACTIVATION_STATE_DEACTIVATING  = 4,
    }

    // ---------------------------------------------------------------------------
    // IID_IMbnPin
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCBBBAB6-2007-4BBB-AAEE-338E368AF6FA")]
    internal interface IMbnPin
    {
        /// <summary>
        /// Holds the vtable slot before the PIN format property so that the properties and the five
        /// PIN operations line up with their native slots; removing or reordering any member would
        /// send calls to the wrong native method. Each operation's out value is a request ID, and
        /// its result arrives later on IMbnPinEvents with that same ID. Strings are marshaled as
        /// UTF-16 pointers, so a null string becomes a null pointer.
        /// </summary>
        void Reserved1();  // reserved vtable slot


        //STDMETHODIMP get_PinFormat( _Out_ MBN_PIN_FORMAT* pPinFormat ) = 7;
        PinFormat PinFormat { get; }

        //STDMETHODIMP get_PinLengthMin( _Out_ ULONG* pPinLengthMin ) = 8;
        UInt32 PinLengthMin { get; }

        //STDMETHODIMP get_PinLengthMax( _Out_ ULONG* pPinLengthMax ) = 9;
        UInt32 PinLengthMax { get; }

        //STDMETHODIMP get_PinMode( _Out_ MBN_PIN_MODE* pPinMode );  // = 10;
        PinMode PinMode { get; }

        //STDMETHODIMP Enable( _In_opt_ LPCWSTR pin, _Out_ ULONG* requestID ) = 11;
        void Enable([In, MarshalAs(UnmanagedType.LPWStr)]string pin, out UInt32 requestID);

        //STDMETHODIMP Disable( _In_opt_ LPCWSTR pin, _Out_ ULONG* requestID ) = 12;
        void Disable([In, MarshalAs(UnmanagedType.LPWStr)]string pin, out UInt32 requestID);

        //STDMETHODIMP Enter( _In_opt_ LPCWSTR pin, _Out_ ULONG* requestID) = 13;
        void Enter([In, MarshalAs(UnmanagedType.LPWStr)]string pin, out UInt32 requestID);

        //STDMETHODIMP Change( _In_ LPCWSTR pin, _In_opt_ LPCWSTR newPin, _Out_ ULONG* requestID ) = 14;
        void Change([In, MarshalAs(UnmanagedType.LPWStr)]string pin, [In, MarshalAs(UnmanagedType.LPWStr)]string newPin, out UInt32 requestID);

        //STDMETHODIMP Unblock( _In_ LPCWSTR puk, _In_opt_ LPCWSTR newPin, _Out_ ULONG* requestID ) = 15;
        void Unblock([In, MarshalAs(UnmanagedType.LPWStr)]string puk, [In, MarshalAs(UnmanagedType.LPWStr)]string newPin, out UInt32 requestID);
    }

    // ---------------------------------------------------------------------------
    // _IMbnPinEvents
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCBBBAB6-2008-4BBB-AAEE-338E368AF6FA")]
    internal interface IMbnPinEvents
    {
        /// <summary>
        /// The native side calls these, in this slot order, when Enable, Disable, Enter, Change or
        /// Unblock finishes. pinInfo comes by reference, and status carries the operation's HRESULT
        /// as an int, 0 on success.
        /// </summary>
        void OnEnableComplete([In, MarshalAs(UnmanagedType.Interface)] IMbnPin pin, [In] ref PinInfoNative pinInfo, [In] UInt32 requestID, [In, MarshalAs(UnmanagedType.Error)] int status);
        void OnDisableComplete([In, MarshalAs(UnmanagedType.Interface)] IMbnPin pin, [In] ref PinInfoNative pinInfo, [In] UInt32 requestID, [In, MarshalAs(UnmanagedType.Error)] int status);
        void OnEnterComplete([In, MarshalAs(UnmanagedType.Interface)] IMbnPin pin, [In] ref PinInfoNative pinInfo, [In] UInt32 requestID, [In, MarshalAs(UnmanagedType.Error)] int status);
        void OnChangeComplete([In, MarshalAs(UnmanagedType.Interface)] IMbnPin pin, [In] ref PinInfoNative pinInfo, [In] UInt32 requestID, [In, MarshalAs(UnmanagedType.Error)] int status);
        void OnUnblockComplete([In, MarshalAs(UnmanagedType.Interface)] IMbnPin pin, [In] ref PinInfoNative pinInfo, [In] UInt32 requestID, [In, MarshalAs(UnmanagedType.Error)] int status);
    }

    // ---------------------------------------------------------------------------
    // IID_IMbnPinManager
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCBBBAB6-2005-4BBB-AAEE-338E368AF6FA")]
    internal interface IMbnPinManager
    {
        /// <summary>
        /// Holds the slot before GetPin. GetPinState's out value is a request ID whose result comes
        /// through OnGetPinStateComplete.
        /// </summary>
        void Reserved1();  // reserved vtable slot


        //STDMETHODIMP GetPin( _In_ MBN_PIN_TYPE pinType, _COM_Outptr_ IMbnPin** ppPin ) = 7;
        [return: MarshalAs(UnmanagedType.Interface)]
        IMbnPin GetPin([In] PinType pinType);

        //STDMETHODIMP GetPinState( _Out_ ULONG* pPinState ) = 8;
        void GetPinState(out UInt32 requestID);
    }

    // ---------------------------------------------------------------------------
    // _IMbnPinManagerEvents
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCBBBAB6-2006-4BBB-AAEE-338E368AF6FA")]
    internal interface IMbnPinManagerEvents
    {
        /// <summary>
        /// OnPinListAvailable comes first so that OnGetPinStateComplete takes the second slot.
        /// </summary>
        void OnPinListAvailable([In, MarshalAs(UnmanagedType.Interface)] IMbnPinManager pinManager);
        /// <summary>
        /// Here pinInfo is passed by value, unlike the by-reference struct in IMbnPinEvents, so a
        /// sink implementing both must keep each signature as declared.
        /// </summary>
        void OnGetPinStateComplete([In, MarshalAs(UnmanagedType.Interface)] IMbnPinManager pinManager, [In] PinInfoNative pinInfo, [In] UInt32 requestID, [In, MarshalAs(UnmanagedType.Error)] int status);
    }

    // ---------------------------------------------------------------------------
    // IConnectionPoint
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B196B286-BAB4-101A-B69C-00AA00341D07")]
    internal interface IConnectionPoint
    {
        /// <summary>
        /// The two slots ahead of Advise are never called but must stay so that Advise and Unadvise
        /// reach the right native methods. Slots after Unadvise are simply not declared, since only
        /// the order of the declared leading members matters.
        /// </summary>
        void Reserved1();  // reserved vtable slots
        void Reserved2();


        /// <summary>
        /// Advise hands the native side a sink object and returns a cookie, which is what Unadvise
        /// needs to detach that sink.
        /// </summary>
        void Advise([In, MarshalAs(UnmanagedType.IUnknown)] object pUnkSink, out UInt32 pdwCookie);
        void Unadvise([In] UInt32 dwCookie);
    };

    // ---------------------------------------------------------------------------
    // IConnectionPointContainer
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("B196B284-BAB4-101A-B69C-00AA00341D07")]
    internal interface IConnectionPointContainer
    {
        /// <summary>
        /// Placeholder for the slot ahead of FindConnectionPoint.
        /// </summary>
        void Reserved1();  // reserved vtable slot


        /// <summary>
        /// riid names the events interface wanted; an unsupported one makes the call fail, which
        /// surfaces as an exception.
        /// </summary>
        void FindConnectionPoint([In] ref Guid riid, [Out, MarshalAs(UnmanagedType.Interface)] out IConnectionPoint ppCP);
    }

    // ---------------------------------------------------------------------------
    // IMbnInterfaceManager
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCBBBAB6-201B-4BBB-AAEE-338E368AF6FA")]
    internal interface IMbnInterfaceManager
    {
        /// <summary>
        /// Placeholder for the slot ahead of GetInterfaces.
        /// </summary>
        void Reserved1();  // reserved vtable slot


        /// <summary>
        /// The native SAFEARRAY of IUnknown pointers is marshaled into a managed IMbnInterface
        /// array; the wrappers treat an empty or null array as no modem.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
        IMbnInterface[] GetInterfaces();
    };

    // ---------------------------------------------------------------------------
    // IMbnInterface
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCBBBAB6-2001-4BBB-AAEE-338E368AF6FA")]
    internal interface IMbnInterface
    {
        /// <summary>
        /// The BSTR is copied into a managed string; the wrappers match adapter ids against this
        /// value.
        /// </summary>
        string InterfaceID { [return: MarshalAs(UnmanagedType.BStr)] get; }

      
        //STDMETHODIMP GetInterfaceCapability( MBN_INTERFACE_CAPS* pCaps );
        InterfaceCapabilities GetInterfaceCapability();


        /// <summary>
        /// Holds the slot between GetInterfaceCapability and GetReadyState.
        /// </summary>
        void Reserved1();  // reserved vtable slot


        //STDMETHODIMP GetReadyState( _Out_ MBN_READY_STATE* pReadyState );
        ReadyState GetReadyState();


        /// <summary>
        /// Together with the five below, keeps GetConnection on its native slot; the skipped
        /// methods can't be called through this declaration.
        /// </summary>
        void Reserved2();  // reserved vtable slots
        void Reserved3();
        void Reserved4();
        void Reserved5();
        void Reserved6();
        void Reserved7();

        //STDMETHODIMP GetConnection( _COM_Outptr_ IMbnConnection** ppConnection );
        [return: MarshalAs(UnmanagedType.Interface)]
        IMbnConnection GetConnection();
    }

    // ---------------------------------------------------------------------------
    // IMbnConnection
    //--------------------------------------------------------------------------
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCBBBAB6-200D-4BBB-AAEE-338E368AF6FA")]
    internal interface IMbnConnection
    {
        /// <summary>
        /// Hold the slots of ConnectionID, InterfaceID, Connect and Disconnect, ahead of
        /// GetConnectionState.
        /// </summary>
        void Reserved1();  // reserved vtable slots
        void Reserved2();
        void Reserved3();
        void Reserved4();

        //STDMETHODIMP GetConnectionState( _Out_ MBN_ACTIVATION_STATE* ConnectionState, _Out_ BSTR* ProfileName );
        void GetConnectionState(out ActivationState connectionState, [MarshalAs(UnmanagedType.BStr)] out string profileName);
    }
}
