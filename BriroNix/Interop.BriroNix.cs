/*
 * Declares the COM interop types for a creatable control whose dispatch interface has three
 * late-bound methods, one of which takes a string passed as a BSTR. The control also has an empty
 * event interface and an event provider that holds the control's connection-point objects. Code
 * that creates the EvtevioPicView interface gets an EvtevioPicViewClass through the CoClass
 * mapping. The event provider wraps the control's runtime callable wrapper, and its Init must run
 * before the connection point or sink list exist.
 */
using System;
using System.Collections;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;

#pragma warning disable 1591

namespace BriroNix
{
    #region ImportedSinkHelperDefinitions

    #region Class: _DEvtevioPicViewEvents_SinkHelper
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DEvtevioPicViewEvents_SinkHelper : _DEvtevioPicViewEvents
    {
        /// <summary>
        /// Cookie for this sink's connection, zero until one is recorded.
        /// </summary>
        public int m_dwCookie;

        internal _DEvtevioPicViewEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    #endregion

    #endregion

    #region ImportedEventProvidersDefinitions

    internal sealed partial class _DEvtevioPicViewEvents_EventProvider : _DEvtevioPicViewEvents_Event, IDisposable
    {
        #region Private Member Fields

        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Created empty by Init, so it stays null until Init runs.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Stays null until Init asks the container for the event connection point.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the event interface GUID, looks up the matching connection point, then creates
        /// the sink list.
        /// </summary>
        private void Init()
        {
            Guid eventsGuid = new Guid(new byte[] { 0xb8, 0x8c, 0x16, 0x8e, 0x38, 0x1c, 0xb4, 0x43, 0xbd, 0x3f, 0x6a, 0xad, 0x09, 0x15, 0xe9, 0x3e });
            // FindConnectionPoint fills m_ConnectionPoint with the connection point for the event
            // interface whose GUID is built from the byte array just above.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new ArrayList();
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the container; the cast throws InvalidCastException if RCWObj does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public _DEvtevioPicViewEvents_EventProvider(Object RCWObj)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) RCWObj;
        }
        #endregion

        public void Dispose()
        {
            // Invoking object's Finalize through reflection dispatches virtually, so whatever
            // finalizer this instance has runs now.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Stops the garbage collector from running that finalizer a second time.
            GC.SuppressFinalize(this);
        }
    }

    #endregion

    #region CoClasses

    /// <summary>
    /// Its members are extern and carry no body, so every call goes to the COM object.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("BriroNix._DEvtevioPicViewEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3F9A58C1-6DDF-4AB5-AA92-17C5C83440FE")]
    public class EvtevioPicViewClass : _DEvtevioPicView, EvtevioPicView, _DEvtevioPicViewEvents_Event
    {
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();

        /// <summary>
        /// The string is marshaled as a BSTR.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ShowPicFile([MarshalAs(UnmanagedType.BStr)] string strPicFile);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ClearPicFile();
    }
    #endregion

    #region Interfaces

    /// <summary>
    /// Dispatch-only interface, so calls are made late-bound by the dispatch ids on each member.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("00224593-645A-400A-85E7-6A95F7F2F324")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DEvtevioPicView
    {
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShowPicFile([MarshalAs(UnmanagedType.BStr)] string strPicFile);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClearPicFile();
    }

    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("8E168CB8-1C38-43B4-BD3F-6AAD0915E93E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DEvtevioPicViewEvents
    {
    }

    /// <summary>
    /// Links the empty event interface to its provider type for the interop event system.
    /// </summary>
    [ComEventInterface(typeof(_DEvtevioPicViewEvents), typeof(_DEvtevioPicViewEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DEvtevioPicViewEvents_Event
    {
    }

    /// <summary>
    /// Shares the GUID of the dispatch interface, and the CoClass attribute lets code construct it
    /// directly.
    /// </summary>
    [ComImport]
    [Guid("00224593-645A-400A-85E7-6A95F7F2F324")]
    [CoClass(typeof(EvtevioPicViewClass))]
    public interface EvtevioPicView : _DEvtevioPicView, _DEvtevioPicViewEvents_Event
    {
    }
    #endregion
}
#pragma warning restore 1591
