/*
 * Declares delegate types that each take one Visio object (a Shape, Style, Selection, Document,
 * Master, IVPage, Cell or Connects) and return void. Each signature mirrors the EDocuments method
 * with the same name suffix, such as BeforeDocumentClose or CellChanged, including its in-only
 * interface-pointer marshaling. Every delegate is marked ComVisible(false). Because none returns a
 * value, none can carry the bool result that the QueryCancel methods of EDocuments give back.
 */
namespace Visio
{
	/// -----------------------------------------------------------------------
	/// miscellaneous delegates
	/// -----------------------------------------------------------------------
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComVisible(false) keeps the delegate type out of what is exposed to COM.
	/// MarshalAs(UnmanagedType.Interface) with In makes the Shape arrive as a COM interface pointer
	/// that flows into the handler only, so reassigning the parameter sends nothing back.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDocument_ShapeAddedEventHandler([MarshalAs(UnmanagedType.Interface), In] Shape Shape);

	[ComVisible(false)]
	public delegate void EDocument_ShapeExitedTextEditEventHandler([MarshalAs(UnmanagedType.Interface), In] Shape Shape);

	[ComVisible(false)]
	public delegate void EDocument_ShapeParentChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] Shape Shape);

	[ComVisible(false)]
	public delegate void EDocument_StyleAddedEventHandler([MarshalAs(UnmanagedType.Interface), In] Style Style);

	[ComVisible(false)]
	public delegate void EDocument_StyleChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] Style Style);

	[ComVisible(false)]
	public delegate void EDocument_StyleDeleteCanceledEventHandler([MarshalAs(UnmanagedType.Interface), In] Style Style);

	/// <summary>
	/// Matches the void UngroupCanceled method of EDocuments, not the bool QueryCancelUngroup
	/// method, so a handler of this type is told about the Selection but cannot answer a cancel
	/// query.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDocument_UngroupCanceledEventHandler([MarshalAs(UnmanagedType.Interface), In] Selection Selection);
	/// <summary>
	/// From here the names use the EDocuments_ prefix instead of EDocument_. The prefix is only
	/// part of the name, and the signatures keep the same single-argument, void pattern.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDocuments_BeforeDocumentCloseEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_BeforeDocumentSaveAsEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_BeforeDocumentSaveEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_BeforeMasterDeleteEventHandler([MarshalAs(UnmanagedType.Interface), In] Master Master);

	[ComVisible(false)]
	public delegate void EDocuments_BeforePageDeleteEventHandler([MarshalAs(UnmanagedType.Interface), In] IVPage Page);

	[ComVisible(false)]
	public delegate void EDocuments_BeforeSelectionDeleteEventHandler([MarshalAs(UnmanagedType.Interface), In] Selection Selection);

	[ComVisible(false)]
	public delegate void EDocuments_BeforeShapeDeleteEventHandler([MarshalAs(UnmanagedType.Interface), In] Shape Shape);

	[ComVisible(false)]
	public delegate void EDocuments_BeforeShapeTextEditEventHandler([MarshalAs(UnmanagedType.Interface), In] Shape Shape);

	[ComVisible(false)]
	public delegate void EDocuments_BeforeStyleDeleteEventHandler([MarshalAs(UnmanagedType.Interface), In] Style Style);

	/// <summary>
	/// CellChanged and FormulaChanged in EDocuments both take a Cell, but only CellChanged has a
	/// delegate here.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDocuments_CellChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] Cell Cell);

	/// <summary>
	/// ConnectionsAdded and ConnectionsDeleted have identical signatures, so one C# method taking a
	/// Connects can be bound to either delegate.
	/// </summary>
	[ComVisible(false)]
	public delegate void EDocuments_ConnectionsAddedEventHandler([MarshalAs(UnmanagedType.Interface), In] Connects Connects);

	[ComVisible(false)]
	public delegate void EDocuments_ConnectionsDeletedEventHandler([MarshalAs(UnmanagedType.Interface), In] Connects Connects);

	[ComVisible(false)]
	public delegate void EDocuments_ConvertToGroupCanceledEventHandler([MarshalAs(UnmanagedType.Interface), In] Selection Selection);

	[ComVisible(false)]
	public delegate void EDocuments_DesignModeEnteredEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_DocumentChangedEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_DocumentCloseCanceledEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_DocumentCreatedEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_DocumentOpenedEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);

	[ComVisible(false)]
	public delegate void EDocuments_DocumentSavedAsEventHandler([MarshalAs(UnmanagedType.Interface), In] Document doc);
}
