/*
 * Declares EDocuments as an imported COM interface reached only through IDispatch, so each
 * incoming call finds its method by DispId rather than by position in a vtable. Each method
 * reports one document-level notification and receives the affected Visio object as an in-only
 * interface pointer. Most methods return void. Each QueryCancel method returns bool and is
 * followed by a matching ...Canceled method that takes the same argument type, for example
 * QueryCancelStyleDelete and StyleDeleteCanceled. An implementation must keep every DispId
 * unchanged, because dispatch calls are matched by these ids.
 */
namespace Visio
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport marks the interface as defined outside .NET, and the Guid must stay exactly as
	/// written because it is the identity under which the interface is requested. TypeLibType
	/// carries type-library flags, kept as they stand.
	/// </summary>
	[ComImport()]
	[Guid("000D0B03-0000-0000-C000-000000000046")]
	[TypeLibType(4112)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface EDocuments
	{
		/// <summary>
		/// PreserveSig keeps each signature exactly as declared, so the declared return type is
		/// what the caller receives. DocumentOpened (DispId 2) can appear before DocumentCreated
		/// (DispId 1) because dispatch goes by id, not by declaration order.
		/// </summary>
		[PreserveSig]
		[DispId(2)]
		void DocumentOpened([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(1)]
		void DocumentCreated([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(3)]
		void DocumentSaved([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(4)]
		void DocumentSavedAs([MarshalAs(UnmanagedType.Interface), In] Document doc);
		/// <summary>
		/// The ids are not contiguous (2, 1, 3, 4, then 8194), and none is derived from a method's
		/// place in the list.
		/// </summary>
		[PreserveSig]
		[DispId(8194)]
		void DocumentChanged([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(16386)]
		void BeforeDocumentClose([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(32772)]
		void StyleAdded([MarshalAs(UnmanagedType.Interface), In] Style Style);
		[PreserveSig]
		[DispId(8196)]
		void StyleChanged([MarshalAs(UnmanagedType.Interface), In] Style Style);
		[PreserveSig]
		[DispId(16388)]
		void BeforeStyleDelete([MarshalAs(UnmanagedType.Interface), In] Style Style);
		[PreserveSig]
		[DispId(32776)]
		void MasterAdded([MarshalAs(UnmanagedType.Interface), In] Master Master);
		[PreserveSig]
		[DispId(8200)]
		void MasterChanged([MarshalAs(UnmanagedType.Interface), In] Master Master);
		[PreserveSig]
		[DispId(16392)]
		void BeforeMasterDelete([MarshalAs(UnmanagedType.Interface), In] Master Master);
		[PreserveSig]
		[DispId(32784)]
		void PageAdded([MarshalAs(UnmanagedType.Interface), In] IVPage Page);
		[PreserveSig]
		[DispId(8208)]
		void PageChanged([MarshalAs(UnmanagedType.Interface), In] IVPage Page);
		[PreserveSig]
		[DispId(16400)]
		void BeforePageDelete([MarshalAs(UnmanagedType.Interface), In] IVPage Page);
		[PreserveSig]
		[DispId(32832)]
		void ShapeAdded([MarshalAs(UnmanagedType.Interface), In] Shape Shape);
		[PreserveSig]
		[DispId(901)]
		void BeforeSelectionDelete([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
		[PreserveSig]
		[DispId(8256)]
		void ShapeChanged([MarshalAs(UnmanagedType.Interface), In] Shape Shape);
		[PreserveSig]
		[DispId(902)]
		void SelectionAdded([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
		[PreserveSig]
		[DispId(16448)]
		void BeforeShapeDelete([MarshalAs(UnmanagedType.Interface), In] Shape Shape);
		[PreserveSig]
		[DispId(8320)]
		void TextChanged([MarshalAs(UnmanagedType.Interface), In] Shape Shape);
		/// <summary>
		/// CellChanged (10240) and FormulaChanged (12288) both receive a Cell but have distinct
		/// ids, so an implementation handles each separately.
		/// </summary>
		[PreserveSig]
		[DispId(10240)]
		void CellChanged([MarshalAs(UnmanagedType.Interface), In] Cell Cell);
		[PreserveSig]
		[DispId(5)]
		void RunModeEntered([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(6)]
		void DesignModeEntered([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(7)]
		void BeforeDocumentSave([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(8)]
		void BeforeDocumentSaveAs([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(12288)]
		void FormulaChanged([MarshalAs(UnmanagedType.Interface), In] Cell Cell);
		[PreserveSig]
		[DispId(33024)]
		void ConnectionsAdded([MarshalAs(UnmanagedType.Interface), In] Connects Connects);
		[PreserveSig]
		[DispId(16640)]
		void ConnectionsDeleted([MarshalAs(UnmanagedType.Interface), In] Connects Connects);
		/// <summary>
		/// Under PreserveSig, the bool from QueryCancelDocumentClose goes straight back to the
		/// caller as the call's result. It pairs with DocumentCloseCanceled at the next id, 10.
		/// </summary>
		[PreserveSig]
		[DispId(9)]
		bool QueryCancelDocumentClose([MarshalAs(UnmanagedType.Interface), In] Document doc);
		[PreserveSig]
		[DispId(10)]
		void DocumentCloseCanceled([MarshalAs(UnmanagedType.Interface), In] Document doc);
		/// <summary>
		/// The query-then-canceled pairing repeats with ids n and n+1: 300/301 for styles, 400/401
		/// for masters, 500/501 for pages, and 903/904, 905/906 and 907/908 for selection delete,
		/// ungroup and convert-to-group.
		/// </summary>
		[PreserveSig]
		[DispId(300)]
		bool QueryCancelStyleDelete([MarshalAs(UnmanagedType.Interface), In] Style Style);
		[PreserveSig]
		[DispId(301)]
		void StyleDeleteCanceled([MarshalAs(UnmanagedType.Interface), In] Style Style);
		[PreserveSig]
		[DispId(400)]
		bool QueryCancelMasterDelete([MarshalAs(UnmanagedType.Interface), In] Master Master);
		[PreserveSig]
		[DispId(401)]
		void MasterDeleteCanceled([MarshalAs(UnmanagedType.Interface), In] Master Master);
		[PreserveSig]
		[DispId(500)]
		bool QueryCancelPageDelete([MarshalAs(UnmanagedType.Interface), In] IVPage Page);
		[PreserveSig]
		[DispId(501)]
		void PageDeleteCanceled([MarshalAs(UnmanagedType.Interface), In] IVPage Page);
		[PreserveSig]
		[DispId(802)]
		void ShapeParentChanged([MarshalAs(UnmanagedType.Interface), In] Shape Shape);
		[PreserveSig]
		[DispId(803)]
		void BeforeShapeTextEdit([MarshalAs(UnmanagedType.Interface), In] Shape Shape);
		[PreserveSig]
		[DispId(804)]
		void ShapeExitedTextEdit([MarshalAs(UnmanagedType.Interface), In] Shape Shape);
		[PreserveSig]
		[DispId(903)]
		bool QueryCancelSelectionDelete([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
		[PreserveSig]
		[DispId(904)]
		void SelectionDeleteCanceled([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
		[PreserveSig]
		[DispId(905)]
		bool QueryCancelUngroup([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
		[PreserveSig]
		[DispId(906)]
		void UngroupCanceled([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
		[PreserveSig]
		[DispId(907)]
		bool QueryCancelConvertToGroup([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
		/// <summary>
		/// Any method added after ConvertToGroupCanceled needs its own DispId that differs from
		/// every id above.
		/// </summary>
		[PreserveSig]
		[DispId(908)]
		void ConvertToGroupCanceled([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
	}
}
