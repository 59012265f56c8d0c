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
}
