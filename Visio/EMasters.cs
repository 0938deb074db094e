/*
 * Declares, for .NET, the events that Visio raises for a collection of masters and the delegate
 * types a subscriber uses to handle each one. Visio reaches the sink through IDispatch with an
 * event's DispId. It passes the master, shape, selection, cell or connects object concerned as a
 * COM interface pointer. Each delegate below takes the same parameters and returns the same type
 * as the interface method whose name ends its own. Four of the events are queries raised before an
 * operation, and a handler can answer them to stop it.
 */
namespace Visio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only event interface for a master collection; handlers are bound by DispId, not by
    /// method name or order, so each DispId must stay paired with its method or events reach the
    /// wrong handler.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("000D0B07-0000-0000-C000-000000000046"), TypeLibType(0x1010)]
    public interface EMasters
    {
        /// <summary>
        /// PreserveSig keeps each signature exactly as declared, with no HRESULT translation, so a
        /// bool result comes back as the real return value. [In] with MarshalAs(Interface) passes
        /// the argument one way as a COM interface pointer. Every member here carries these
        /// attributes, and a new member needs them too, along with a DispId of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x8008)]
        void MasterAdded([In, MarshalAs(UnmanagedType.Interface)] Master Master);
        /// <summary>
        /// Only the Master is passed, so a handler has to read what changed from the master object
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2008)]
        void MasterChanged([In, MarshalAs(UnmanagedType.Interface)] Master Master);
        /// <summary>
        /// Raised while the master still exists, so a handler can still read its properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4008)]
        void BeforeMasterDelete([In, MarshalAs(UnmanagedType.Interface)] Master Master);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x8040)]
        void ShapeAdded([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);
        /// <summary>
        /// One call carries the whole Selection that is about to be deleted rather than one call
        /// per shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x385)]
        void BeforeSelectionDelete([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2040)]
        void ShapeChanged([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x386)]
        void SelectionAdded([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4040)]
        void BeforeShapeDelete([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);
        /// <summary>
        /// The handler receives the Shape whose text changed, not the text; the new text has to be
        /// read from the shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2080)]
        void TextChanged([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);
        /// <summary>
        /// CellChanged and FormulaChanged both pass a Cell, so only the method tells which kind of
        /// change happened. Swapping their handlers would still bind but would report the wrong
        /// event.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2800)]
        void CellChanged([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3000)]
        void FormulaChanged([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);
        /// <summary>
        /// A Connects collection is passed, so one call can report several connections at once; the
        /// same holds for ConnectionsDeleted below.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x8100)]
        void ConnectionsAdded([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x4100)]
        void ConnectionsDeleted([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);
        /// <summary>
        /// If any handler returns true, Visio cancels the master deletion and then raises
        /// MasterDeleteCanceled. Returning false lets the deletion go ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x190)]
        bool QueryCancelMasterDelete([In, MarshalAs(UnmanagedType.Interface)] Master Master);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x191)]
        void MasterDeleteCanceled([In, MarshalAs(UnmanagedType.Interface)] Master Master);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x322)]
        void ShapeParentChanged([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x323)]
        void BeforeShapeTextEdit([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x324)]
        void ShapeExitedTextEdit([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);
        /// <summary>
        /// Works the same way for deleting a selection: a true result stops it, and
        /// SelectionDeleteCanceled follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x387)]
        bool QueryCancelSelectionDelete([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x388)]
        void SelectionDeleteCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        /// <summary>
        /// A true result stops the ungroup, and UngroupCanceled follows with a Selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x389)]
        bool QueryCancelUngroup([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x38a)]
        void UngroupCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        /// <summary>
        /// A true result stops the conversion to a group, and ConvertToGroupCanceled follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x38b)]
        bool QueryCancelConvertToGroup([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x38c)]
        void ConvertToGroupCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    }

    /// <summary>
    /// The delegate signatures mirror the interface methods one to one; a delegate and its method
    /// must keep the same parameter and return types or the event cannot be bound.
    /// </summary>
    [ComVisible(false)]
    public delegate void EMasters_BeforeMasterDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Master Master);

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees; they are used only on the
    /// managed side, to hold handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void EMasters_BeforeSelectionDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);

    [ComVisible(false)]
    public delegate void EMasters_BeforeShapeDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);

    [ComVisible(false)]
    public delegate void EMasters_BeforeShapeTextEditEventHandler([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);

    [ComVisible(false)]
    public delegate void EMasters_CellChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);

    [ComVisible(false)]
    public delegate void EMasters_ConnectionsAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);

    [ComVisible(false)]
    public delegate void EMasters_ConnectionsDeletedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);

    [ComVisible(false)]
    public delegate void EMasters_ConvertToGroupCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);

    [ComVisible(false)]
    public delegate void EMasters_FormulaChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);

    [ComVisible(false)]
    public delegate void EMasters_MasterAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Master Master);

    [ComVisible(false)]
    public delegate void EMasters_MasterChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Master Master);

    [ComVisible(false)]
    public delegate void EMasters_MasterDeleteCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] Master Master);

    /// <summary>
    /// The four QueryCancel delegates return bool so a subscriber can veto; every other delegate
    /// here returns void and cannot change the outcome.
    /// </summary>
    [ComVisible(false)]
    public delegate bool EMasters_QueryCancelConvertToGroupEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);

    /// <summary>
    /// Subscribers to this delegate decide whether a master is deleted, so each one must return
    /// false unless it means to cancel.
    /// </summary>
    [ComVisible(false)]
    public delegate bool EMasters_QueryCancelMasterDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Master Master);

    [ComVisible(false)]
    public delegate bool EMasters_QueryCancelSelectionDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);

    [ComVisible(false)]
    public delegate bool EMasters_QueryCancelUngroupEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);

    [ComVisible(false)]
    public delegate void EMasters_SelectionAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);

    [ComVisible(false)]
    public delegate void EMasters_SelectionDeleteCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);

    [ComVisible(false)]
    public delegate void EMasters_ShapeAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);

    [ComVisible(false)]
    public delegate void EMasters_ShapeChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);

    [ComVisible(false)]
    public delegate void EMasters_ShapeExitedTextEditEventHandler([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);

    [ComVisible(false)]
    public delegate void EMasters_ShapeParentChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);

    [ComVisible(false)]
    public delegate void EMasters_TextChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Visio.Shape Shape);

    /// <summary>
    /// Like the interface's UngroupCanceled: one Selection in and nothing out, so it can only
    /// observe that an ungroup was stopped.
    /// </summary>
    [ComVisible(false)]
    public delegate void EMasters_UngroupCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
}
