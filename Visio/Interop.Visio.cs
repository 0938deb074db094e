/*
 * Declares the managed contracts for receiving Visio event callbacks over COM. Four dispatch-only
 * interfaces (ERow, ESection, EShape, EStyle) are imported by GUID, and the event source reaches
 * their members through IDispatch by dispatch ID. Every member of those four has a delegate named
 * after the interface and member, with the same parameter and return type; further delegates cover
 * page-level events. Cells, shapes, selections, styles, connections and pages arrive as in-only
 * COM interface pointers. Only the QueryCancel callbacks return bool, so the listener's answer
 * travels back to the caller; all others return nothing, and no state is kept between calls.
 */
namespace Visio
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Page-level handler for a Selection that is about to be deleted. The parameter is marshaled
    /// in only ([In]) as a COM interface pointer, so reassigning it inside the handler is not sent
    /// back, although calls made through it still reach the COM object. ComVisible(false) keeps
    /// this delegate type out of what COM can see; it is used only on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_BeforeSelectionDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    /// <summary>
    /// Follows the same pattern as the selection handler above but takes a single Shape. Every
    /// EPages delegate has exactly one in-only interface parameter; they differ only in the object
    /// type and in whether they return void or bool.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_BeforeShapeDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_BeforeShapeTextEditEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    /// <summary>
    /// CellChanged and FormulaChanged take identical Cell parameters and both return void, so one
    /// method with that signature can be attached to either delegate.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_CellChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    /// <summary>
    /// ConnectionsAdded and ConnectionsDeleted are the only delegates here that carry a Connects
    /// object. Both return void, so the handler cannot stop the change through a return value.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_ConnectionsAddedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Connects Connects);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_ConnectionsDeletedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Connects Connects);
    
    /// <summary>
    /// The handlers whose names end in Canceled all return void. Only the QueryCancel handlers
    /// return bool, so code that must answer a query has to be attached to a QueryCancel delegate,
    /// not to its Canceled counterpart.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_ConvertToGroupCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_FormulaChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    /// <summary>
    /// Page events pass the page typed as IVPage. PageAdded, PageChanged, PageDeleteCanceled and
    /// QueryCancelPageDelete all use that same parameter type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_PageAddedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVPage Page);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_PageChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVPage Page);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_PageDeleteCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVPage Page);
    
    /// <summary>
    /// This is the first of four bool-returning page delegates, covering convert to group, page
    /// delete, selection delete and ungroup. The value a handler returns is handed back to the code
    /// that raised the event. With the void delegates, nothing returns to the caller.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EPages_QueryCancelConvertToGroupEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    /// <summary>
    /// Takes an IVPage rather than a Selection. This makes it the only bool-returning page delegate
    /// whose argument is a page.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EPages_QueryCancelPageDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVPage Page);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EPages_QueryCancelSelectionDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EPages_QueryCancelUngroupEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_SelectionAddedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_SelectionDeleteCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    /// <summary>
    /// ShapeAdded, ShapeChanged, ShapeExitedTextEdit, ShapeParentChanged and TextChanged each
    /// receive a single Shape and return void. A handler cannot tell these events apart from the
    /// argument type alone, so each needs its own method or delegate instance.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_ShapeAddedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_ShapeChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_ShapeExitedTextEditEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_ShapeParentChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_TextChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    /// <summary>
    /// Last of the EPages delegates and the void partner of QueryCancelUngroup, which answers the
    /// query; this one only reports the cancellation.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EPages_UngroupCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    /// <summary>
    /// Dispatch-only interface for row-level cell events. ComImport together with the GUID ties it
    /// to an existing COM interface; editing the GUID makes the runtime treat it as a different
    /// interface. InterfaceIsIDispatch means calls arrive through IDispatch::Invoke and are routed
    /// by DispId rather than by vtable slot, so the order of members here does not matter but their
    /// DispIds do.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("000D0B0F-0000-0000-C000-000000000046")]
    public interface ERow
    {
        /// <summary>
        /// InternalCall leaves the call stub to the runtime's COM bridge. PreserveSig keeps the
        /// declared signature instead of wrapping it in an HRESULT form. DispId 10240 is the ID an
        /// Invoke must carry to land here. ESection and EShape give their CellChanged the same
        /// 10240, so a call with that ID reaches CellChanged in whichever of the three interfaces a
        /// sink implements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10240)]
        void CellChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
        
        /// <summary>
        /// FormulaChanged uses 12288 in ERow, ESection and EShape alike. If the value changes in
        /// one interface only, an Invoke carrying 12288 no longer resolves to this member there,
        /// while the other two still receive it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(12288)]
        void FormulaChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    }
    
    /// <summary>
    /// Managed counterpart of ERow.CellChanged, with the same in-only Cell parameter and void
    /// return, so a handler with this signature matches the interface member one to one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ERow_CellChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    /// <summary>
    /// Counterpart of ERow.FormulaChanged. Its signature is identical to
    /// ERow_CellChangedEventHandler, yet the two are distinct delegate types that cannot be
    /// assigned to each other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ERow_FormulaChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    /// <summary>
    /// Declares exactly the same two members and DispIds as ERow under a different GUID, so COM
    /// sees two separate interfaces even though their members match. One C# class could implement
    /// both with a single public CellChanged and a single public FormulaChanged method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("000D0B0E-0000-0000-C000-000000000046")]
    public interface ESection
    {
        /// <summary>
        /// Uses the same DispId 10240 as ERow.CellChanged. A handler reused for both interfaces
        /// depends on the two staying identical in signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10240)]
        void CellChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(12288)]
        void FormulaChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    }
    
    /// <summary>
    /// ESection's delegates repeat ERow's pair: an in-only Cell parameter and a void return.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ESection_CellChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ESection_FormulaChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    /// <summary>
    /// Largest of the four interfaces, with 17 callbacks: the two cell events with the same DispIds
    /// as ERow and ESection, shape and text notifications, selection events, and three
    /// query-and-cancel pairs. The members are not listed in DispId order. That does no harm for an
    /// IDispatch interface, because routing uses the DispId, not the position.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("000D0B0B-0000-0000-C000-000000000046")]
    public interface EShape
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(10240)]
        void CellChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
        
        /// <summary>
        /// ShapeAdded sits at 32832. The IDs are not contiguous: for example 8256 for ShapeChanged,
        /// 16448 for BeforeShapeDelete and 901 to 908 for the selection members. A new member
        /// therefore needs the exact ID the event source sends, not the next free number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(32832)]
        void ShapeAdded([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// BeforeSelectionDelete (901) is followed numerically by SelectionAdded (902). IDs 903 to
        /// 908 then hold the three QueryCancel/Canceled pairs for delete, ungroup and convert to
        /// group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(901)]
        void BeforeSelectionDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(8256)]
        void ShapeChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(902)]
        void SelectionAdded([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// Receives the single Shape rather than a Selection. It returns void, so unlike
        /// QueryCancelSelectionDelete it gives the listener no return value that reaches the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(16448)]
        void BeforeShapeDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// TextChanged (8320) and ShapeChanged (8256) both pass the Shape. Only the DispId decides
        /// which member an incoming call reaches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(8320)]
        void TextChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// Carries 12288, the same ID as in ERow and ESection, even though it is declared well
        /// after CellChanged here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(12288)]
        void FormulaChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
        
        /// <summary>
        /// ShapeParentChanged, BeforeShapeTextEdit and ShapeExitedTextEdit use 802, 803 and 804, a
        /// small run separate from the 900-range selection IDs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(802)]
        void ShapeParentChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(803)]
        void BeforeShapeTextEdit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(804)]
        void ShapeExitedTextEdit([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
        
        /// <summary>
        /// Returns bool under PreserveSig, so the listener's bool is the result of this Invoke. The
        /// only other EShape members that return a value are QueryCancelUngroup and
        /// QueryCancelConvertToGroup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(903)]
        bool QueryCancelSelectionDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// Paired with QueryCancelSelectionDelete by the consecutive IDs 903 and 904. The Canceled
        /// member returns void and only reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(904)]
        void SelectionDeleteCanceled([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// IDs 905 and 906 form the ungroup pair, with the same bool/void split as 903 and 904.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(905)]
        bool QueryCancelUngroup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(906)]
        void UngroupCanceled([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
        
        /// <summary>
        /// IDs 907 and 908 close the range with the convert-to-group pair; the query member returns
        /// bool and the Canceled member returns void.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(907)]
        bool QueryCancelConvertToGroup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(908)]
        void ConvertToGroupCanceled([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    }
    
    /// <summary>
    /// The EShape delegates mirror the interface member for member, listed alphabetically rather
    /// than in interface order. Each has the parameter type and return type of the member it is
    /// named after.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_BeforeSelectionDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_BeforeShapeDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_BeforeShapeTextEditEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    /// <summary>
    /// The Cell-based EShape delegates, CellChanged and FormulaChanged, have the same signature as
    /// their ERow and ESection counterparts.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_CellChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_ConvertToGroupCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_FormulaChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
    
    /// <summary>
    /// One of three bool-returning EShape delegates, matching the three bool members of EShape. A
    /// handler assigned here supplies the answer for QueryCancelConvertToGroup.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EShape_QueryCancelConvertToGroupEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EShape_QueryCancelSelectionDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EShape_QueryCancelUngroupEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_SelectionAddedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_SelectionDeleteCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    /// <summary>
    /// A method written for EPages_ShapeAddedEventHandler has the identical signature and can be
    /// bound to this delegate too. The two delegate types are still distinct, so an instance of one
    /// cannot be assigned to a variable of the other.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_ShapeAddedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_ShapeChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_ShapeExitedTextEditEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_ShapeParentChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    /// <summary>
    /// TextChanged takes the Shape whose text changed, matching EShape.TextChanged at 8320.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_TextChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    
    /// <summary>
    /// Last EShape delegate and the void partner of EShape_QueryCancelUngroupEventHandler; it
    /// reports a cancellation but returns nothing.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EShape_UngroupCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
    
    /// <summary>
    /// Dispatch-only interface for style events and the only interface here whose callbacks carry a
    /// Style. It has one query-and-cancel pair at 300 and 301, plus StyleChanged at 8196 and
    /// BeforeStyleDelete at 16388. As with the other interfaces, the GUID and DispIds must stay as
    /// they are for calls to route here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    [System.Runtime.InteropServices.GuidAttribute("000D0B06-0000-0000-C000-000000000046")]
    public interface EStyle
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(8196)]
        void StyleChanged([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(16388)]
        void BeforeStyleDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
        
        /// <summary>
        /// Returns bool under PreserveSig, so the listener's answer goes back for this call.
        /// StyleDeleteCanceled at 301 is the void follow-up of the pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(300)]
        bool QueryCancelStyleDelete([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        void StyleDeleteCanceled([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
    }
    
    /// <summary>
    /// The four EStyle delegates, again in alphabetical order, match the four interface members one
    /// to one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EStyle_BeforeStyleDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
    
    /// <summary>
    /// The only EStyle delegate that returns bool. Its handler gives the answer that
    /// EStyle.QueryCancelStyleDelete passes back.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EStyle_QueryCancelStyleDeleteEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EStyle_StyleChangedEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
    
    /// <summary>
    /// Last delegate in the namespace. Like every other Canceled handler here, it returns void and
    /// only reports.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EStyle_StyleDeleteCanceledEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
}
