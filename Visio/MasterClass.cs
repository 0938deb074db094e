/*
 * Exposes a master object that lives in COM to managed code. The class is imported with ComImport
 * and every member is an extern InternalCall, so none has a managed body: the runtime forwards
 * each call to the COM object, and each member's dispatch ID must match the COM type. Draw, Drop,
 * Import and Insert calls return the new Shape, the window calls return a Window, and Open returns
 * a Master, so callers continue through those returned wrappers. Events come from the EMaster
 * source interface.
 */
namespace Visio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members through IVMaster or Master. The ComSourceInterfaces string is a null-separated list
    /// ending in a double null, naming one event source interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("000D0A04-0000-0000-C000-000000000046"), ComSourceInterfaces("Visio.EMaster\0\0")]
    public class MasterClass : IVMaster, Master, EMaster_Event
    {
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// ObjectToDrop is marshaled as a bare IUnknown, so any COM object reference can be passed
        /// in. The resulting Shape comes back as an interface pointer that the runtime wraps.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape Drop([In, MarshalAs(UnmanagedType.IUnknown)] object ObjectToDrop, [In] double xPos, [In] double yPos);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CenterDrawing();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape DrawLine([In] double xBegin, [In] double yBegin, [In] double xEnd, [In] double yEnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape DrawRectangle([In] double x1, [In] double y1, [In] double x2, [In] double y2);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape DrawOval([In] double x1, [In] double y1, [In] double x2, [In] double y2);
        /// <summary>
        /// xyArray crosses as a SAFEARRAY passed by reference. Marking it [In] limits marshaling to
        /// the caller-to-COM direction, and DrawBezier and DrawPolyline pass their arrays the same
        /// way.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape DrawSpline([In] ref Array xyArray, [In] double Tolerance, [In] short Flags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape DrawBezier([In] ref Array xyArray, [In] short degree, [In] short Flags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape DrawPolyline([In] ref Array xyArray, [In] short Flags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape Import([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Export([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape InsertFromFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] short Flags);
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape InsertObject([In, MarshalAs(UnmanagedType.BStr)] string ClassOrProgID, [In] short Flags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Window OpenDrawWindow();
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Window OpenIconWindow();
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Master Open();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        public virtual extern void Close();
        /// <summary>
        /// Both input arrays cross by reference as SAFEARRAYs. IDArray is out-only, so the caller's
        /// variable is overwritten with the array the COM side fills in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        public virtual extern short DropMany([In] ref Array ObjectsToInstance, [In] ref Array xyArray, out Array IDArray);
        /// <summary>
        /// Takes the same SID_SRCStream array parameter as GetResults, SetFormulas and SetResults,
        /// and here it only travels toward COM.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetFormulas([In] ref Array SID_SRCStream, out Array formulaArray);
        /// <summary>
        /// UnitsNamesOrCodes is a second input array, passed alongside the stream; resultArray is
        /// out-only and replaced by the COM side.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetResults([In] ref Array SID_SRCStream, [In] short Flags, [In] ref Array UnitsNamesOrCodes, out Array resultArray);
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short SetFormulas([In] ref Array SID_SRCStream, [In] ref Array formulaArray, [In] short Flags);
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short SetResults([In] ref Array SID_SRCStream, [In] ref Array UnitsNamesOrCodes, [In] ref Array resultArray, [In] short Flags);
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ImportIcon([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// TypeLibFunc(0x40) is the FHidden flag, so type-library browsers hide this member, but it
        /// can still be called.
        /// </summary>
        [DispId(0x29), TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportIconTransparentAsBlack([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] short Flags);
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Layout();
        /// <summary>
        /// The four edges come back through out doubles instead of a return value, so a caller must
        /// supply all four variables on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2b)]
        public virtual extern void BoundingBox([In] short Flags, out double lpr8Left, out double lpr8Bottom, out double lpr8Right, out double lpr8Top);
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MasterShortcut CreateShortcut();
        /// <summary>
        /// Has the same signature as DropMany but a separate dispatch ID, 0x37. Calls must not be
        /// swapped between the two, since each ID reaches its own COM member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        public virtual extern short DropManyU([In] ref Array ObjectsToInstance, [In] ref Array xyArray, out Array IDArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        public virtual extern void GetFormulasU([In] ref Array SID_SRCStream, out Array formulaArray);
        /// <summary>
        /// weights is marshaled as a VARIANT and marked Optional, so callers may leave it out while
        /// degree, Flags, xyArray and knots are required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Shape DrawNURBS([In] short degree, [In] short Flags, [In] ref Array xyArray, [In] ref Array knots, [In, MarshalAs(UnmanagedType.Struct), Optional] object weights);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3a)]
        public virtual extern void ExportIcon([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] short Flags, [In, MarshalAs(UnmanagedType.Struct), Optional] object TransparentRGB);
        /// <summary>
        /// This member and the two after it use dispatch IDs in the 0x6002004c range, not the small
        /// IDs above. These IDs belong to the COM contract, so they must not be renumbered.
        /// </summary>
        [DispId(0x6002004c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResizeToFitContents();
        /// <summary>
        /// Flags is an optional VARIANT rather than the short flag type used by other members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6002004d)]
        public virtual extern void Paste([In, MarshalAs(UnmanagedType.Struct), Optional] object Flags);
        /// <summary>
        /// Format is a plain 32-bit int, while Link and DisplayAsIcon are optional VARIANTs that
        /// may be omitted independently.
        /// </summary>
        [DispId(0x6002004e), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PasteSpecial([In] int Format, [In, MarshalAs(UnmanagedType.Struct), Optional] object Link, [In, MarshalAs(UnmanagedType.Struct), Optional] object DisplayAsIcon);
    }
}
