/*
 * Declares the dispatch event interface that a page collection's event source calls, plus one
 * handler delegate. A sink implementing EPages receives each event as an IDispatch call matched by
 * DispId, so the order of members and of attributes does not affect delivery, but each id and
 * parameter type must match what the source sends. Each event carries the affected IVPage, Shape,
 * Cell, Connects collection or Selection. Each of the four bool-returning QueryCancel members has
 * an id one below its Canceled partner, for example 0x1F4 and 0x1F5.
 */
namespace Visio
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    using Visio = global::Visio;
    
    
    /// <summary>
    /// Dispatch event interface for the pages collection. It repeats every EPage member with the
    /// same DispIds and adds PageAdded, so a change to a shared DispId must be made in both
    /// interfaces.
    /// </summary>
    [ComImport]
    [Guid("000D0B09-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface EPages
    {
        /// <summary>
        /// Only member not present in EPage, since adding a page is an event of the collection, not
        /// of a single page.
        /// </summary>
        [DispId(0x8010)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageAdded([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        /// <summary>
        /// Page ids follow the same grouping as shapes: 0x8010 for added, 0x2010 for changed and
        /// 0x4010 for delete, differing only in the leading digit.
        /// </summary>
        [DispId(0x2010)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageChanged([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        /// <summary>
        /// Declared void, so unlike QueryCancelPageDelete at 0x1F4 its handler cannot veto the
        /// deletion.
        /// </summary>
        [DispId(0x4010)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforePageDelete([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        /// <summary>
        /// Attribute order differs from neighbouring members but has no effect; only the DispId
        /// value matters for dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x8040)]
        void ShapeAdded([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// Sits among the shape events but is dispatched by its own id, 0x385, the first of the
        /// selection block that runs to 0x38C.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x385)]
        void BeforeSelectionDelete([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// Id 0x2040 is the changed member of the shape triple, alongside ShapeAdded at 0x8040 and
        /// BeforeShapeDelete at 0x4040.
        /// </summary>
        [DispId(0x2040)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShapeChanged([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// Receives a Selection rather than a Shape, so a handler has to go through the selection
        /// to reach individual shapes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x386)]
        void SelectionAdded([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// Void like BeforePageDelete, so a handler is told about the shape deletion but cannot
        /// stop it.
        /// </summary>
        [DispId(0x4040)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeShapeDelete([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// Passes the Shape, not the new text, so a handler that needs the text must read it from
        /// the shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x2080)]
        void TextChanged([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// Both cell events pass a Cell, and a sink tells them apart only by which member is
        /// called, 0x2800 here or 0x3000 for FormulaChanged.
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
        
        /// <summary>
        /// Pairs with ConnectionsAdded at 0x8100; no changed id is declared for connections.
        /// </summary>
        [DispId(0x4100)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConnectionsDeleted([In, MarshalAs(UnmanagedType.Interface)] Connects Connects);
        
        /// <summary>
        /// True vetoes deleting the page; the source then raises PageDeleteCanceled.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x1F4)]
        bool QueryCancelPageDelete([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        /// <summary>
        /// Void notification at 0x1F5, one above QueryCancelPageDelete, so nothing its handler does
        /// can affect the outcome of the veto.
        /// </summary>
        [DispId(0x1F5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PageDeleteCanceled([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
        
        /// <summary>
        /// Starts a run of shape events from 0x322 to 0x324 that sits outside the added, changed
        /// and delete id pattern.
        /// </summary>
        [DispId(0x322)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShapeParentChanged([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// BeforeShapeTextEdit at 0x323 and ShapeExitedTextEdit at 0x324 bracket a text edit and
        /// both pass the same Shape type.
        /// </summary>
        [DispId(0x323)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeShapeTextEdit([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        [DispId(0x324)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ShapeExitedTextEdit([In, MarshalAs(UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// Returning false lets the selection delete go ahead; only true vetoes it.
        /// </summary>
        [DispId(0x387)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool QueryCancelSelectionDelete([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        [DispId(0x388)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectionDeleteCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// The Selection passed is the set about to be ungrouped.
        /// </summary>
        [DispId(0x389)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool QueryCancelUngroup([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// Void partner at 0x38A, one above QueryCancelUngroup.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x38A)]
        void UngroupCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// Last query in the selection block; its partner ConvertToGroupCanceled at 0x38C closes
        /// the block.
        /// </summary>
        [DispId(0x38B)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool QueryCancelConvertToGroup([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// Highest id in the selection block; void, so it only reports the veto.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x38C)]
        void ConvertToGroupCanceled([In, MarshalAs(UnmanagedType.Interface)] Selection Selection);
    }
    
    /// <summary>
    /// Only BeforePageDelete has a handler delegate declared here. Its signature must match
    /// EPages.BeforePageDelete exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void EPages_BeforePageDeleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IVPage Page);
}
