/*
 * Wraps a COM master-shortcut object whose four extern members are forwarded by the runtime to the
 * COM side under their dispatch IDs. DefaultMember marks Name as the default member.
 */
namespace Visio
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000D0A25-0000-0000-C000-000000000046"), DefaultMember("Name"), ClassInterface(ClassInterfaceType.None)]
    public class MasterShortcutClass : IVMasterShortcut, MasterShortcut
    {
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void ImportIcon([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// TransparentRGB is an optional VARIANT, with the same parameter layout as
        /// MasterClass.ExportIcon.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ExportIcon([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] short Flags, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TransparentRGB);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Window OpenIconWindow();
    }
}
