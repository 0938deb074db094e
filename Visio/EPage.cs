/*
 * Declares a dispatch-only COM event interface for page-level notifications, plus a .NET delegate
 * for each of its methods. A sink object implements EPage so the COM side can call into it through
 * IDispatch by each method's DispId. The call passes the page, shape, selection, cell or Connects
 * object that the notification concerns. Each delegate copies the parameter list and return type
 * of the interface method whose name it contains, so a handler of that delegate type can be
 * invoked directly with the arguments a sink method receives. Four methods return bool and the
 * rest return nothing.
 */
namespace Visio
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Visio = global::Visio;
    
    
    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM type instead of defining a
    /// new one, so the Guid must stay exactly as it is or the sink will not match the event source.
    /// InterfaceIsIDispatch means calls arrive only through IDispatch::Invoke, never through a
    /// vtable, and FNonExtensible marks the set of members as fixed.
    /// </summary>
    [ComImport]
    [Guid("000D0B0A-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface EPage
    {
        /// <summary>
        /// Dispatch is resolved by DispId alone, not by method name or position. Renaming or
        /// reordering members changes nothing on the COM side, but changing any DispId value
        /// silently stops that notification from reaching its method.
        /// </summary>
        [DispId(0x2010)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageChanged([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        [DispId(0x4010)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforePageDelete([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        /// <summary>
        /// [In] with MarshalAs Interface passes the shape one way as a COM interface pointer. The
        /// sink receives a runtime-callable wrapper typed as Shape, and nothing the sink assigns to
        /// the parameter is copied back to the caller.
        /// </summary>
        [DispId(0x8040)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShapeAdded([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        [DispId(0x385)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeSelectionDelete([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x2040)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShapeChanged([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        [DispId(0x386)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectionAdded([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x4040)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeShapeDelete([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        [DispId(0x2080)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TextChanged([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// CellChanged and FormulaChanged take the same Cell argument and differ only in DispId, so
        /// a sink can tell them apart only by which method is called.
        /// </summary>
        [DispId(0x2800)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CellChanged([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);
        
        [DispId(0x3000)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FormulaChanged([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);
        
        [DispId(0x8100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConnectionsAdded([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);
        
        [DispId(0x4100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConnectionsDeleted([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);
        
        /// <summary>
        /// This is one of four members whose result flows back to the COM caller, along with
        /// QueryCancelSelectionDelete, QueryCancelUngroup and QueryCancelConvertToGroup. Because of
        /// PreserveSig, the bool is returned as the method's own value rather than through an
        /// HRESULT with an out parameter. Each of the four is followed by a Canceled member that
        /// takes the same argument type.
        /// </summary>
        [DispId(0x1F4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool QueryCancelPageDelete([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        [DispId(0x1F5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageDeleteCanceled([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        [DispId(0x322)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShapeParentChanged([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        [DispId(0x323)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeShapeTextEdit([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        [DispId(0x324)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShapeExitedTextEdit([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        [DispId(0x387)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool QueryCancelSelectionDelete([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x388)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectionDeleteCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x389)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool QueryCancelUngroup([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x38A)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UngroupCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x38B)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool QueryCancelConvertToGroup([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x38C)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConvertToGroupCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this delegate and each delegate below it out of any type library
    /// exported from the assembly, so only managed code sees them. Each delegate carries the same
    /// MarshalAs attributes as the interface method it mirrors, which keeps the two signatures
    /// identical.
    /// </summary>
    [ComVisible(false)]
    public delegate void EPage_PageChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
    
    [ComVisible(false)]
    public delegate void EPage_BeforePageDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
    
    [ComVisible(false)]
    public delegate void EPage_ShapeAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
    
    [ComVisible(false)]
    public delegate void EPage_BeforeSelectionDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    
    [ComVisible(false)]
    public delegate void EPage_ShapeChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
    
    [ComVisible(false)]
    public delegate void EPage_SelectionAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    
    [ComVisible(false)]
    public delegate void EPage_BeforeShapeDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
    
    [ComVisible(false)]
    public delegate void EPage_TextChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
    
    [ComVisible(false)]
    public delegate void EPage_CellChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);
    
    [ComVisible(false)]
    public delegate void EPage_FormulaChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Cell Cell);
    
    [ComVisible(false)]
    public delegate void EPage_ConnectionsAddedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);
    
    [ComVisible(false)]
    public delegate void EPage_ConnectionsDeletedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);
    
    /// <summary>
    /// This delegate returns bool like the interface member it mirrors. When several handlers are
    /// combined into one multicast delegate, Invoke returns only the last handler's result, and the
    /// earlier results are discarded.
    /// </summary>
    [ComVisible(false)]
    public delegate bool EPage_QueryCancelPageDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
    
    [ComVisible(false)]
    public delegate void EPage_PageDeleteCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
    
    [ComVisible(false)]
    public delegate void EPage_ShapeParentChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
    
    [ComVisible(false)]
    public delegate void EPage_BeforeShapeTextEditEventHandler([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
    
    [ComVisible(false)]
    public delegate void EPage_ShapeExitedTextEditEventHandler([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
    
    [ComVisible(false)]
    public delegate bool EPage_QueryCancelSelectionDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    
    [ComVisible(false)]
    public delegate void EPage_SelectionDeleteCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    
    [ComVisible(false)]
    public delegate bool EPage_QueryCancelUngroupEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    
    [ComVisible(false)]
    public delegate void EPage_UngroupCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    
    [ComVisible(false)]
    public delegate bool EPage_QueryCancelConvertToGroupEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    
    /// <summary>
    /// This delegate completes the one-to-one pairing with the interface. Each EPage member has
    /// exactly one delegate here, named EPage_ followed by the member name and EventHandler.
    /// </summary>
    [ComVisible(false)]
    public delegate void EPage_ConvertToGroupCanceledEventHandler([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
}
