using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SFC3KPCLib
{
    /// <summary>
    /// IDispatch-only source interface: the component calls these methods late-bound, so argument
    /// order and types must match its event signatures.
    /// </summary>
    [ComImport, Guid("90094771-45E2-4AEB-82CB-E1B5743AA72A"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSFC3KPCEvents
    {
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        void Progressing(short ActionType, short Percent, int EnrollNumber);
        /// <summary>
        /// DispIds 50 and 0x33 (51) must match the event ids the COM component raises; Invoke
        /// dispatches by id, not by name, so changing either silently stops that event arriving.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x33)]
        void OnVoipMessage(int dwMessageType, int dwParam1, int dwParam2);


    }

    /// <summary>
    /// Delegate signatures mirror the interface methods parameter for parameter, so handlers
    /// receive the same values the component sends.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSFC3KPCEvents_ProgressingEventHandler(short ActionType, short Percent, int EnrollNumber);
    [ComVisible(false)]
    public delegate void _DSFC3KPCEvents_OnVoipMessageEventHandler(int dwMessageType, int dwParam1, int dwParam2);

    /// <summary>
    /// The coclass interface of the terminal control: the default interface _DSFC3KPC plus its
    /// event source, created as SFC3KPCClass.
    /// </summary>
    [ComImport, Guid("D492160F-38DF-4BA1-84AC-DB122CFF30D9"), CoClass(typeof(SFC3KPCClass))]
    public interface SFC3KPC : _DSFC3KPC, _DSFC3KPCEvents_Event
    {
    }

    /// <summary>
    /// The managed face of the _DSFC3KPCEvents source interface.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DSFC3KPCEvents_Event
    {
    }
}
