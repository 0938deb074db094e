/*
 * Wraps a COM menu-item object and forwards Delete and IconFileName to COM. Caption is marked as
 * the default member.
 */
namespace Visio
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("000D0210-0000-0000-C000-000000000046"), DefaultMember("Caption")]
    public class MenuItemClass : IVMenuItem, MenuItem
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020000)]
        public virtual extern void Delete();
        /// <summary>
        /// Has the same shape as MenuClass.IconFileName, but uses dispatch ID 0x60020023 instead of
        /// 0x60020025.
        /// </summary>
        [DispId(0x60020023), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IconFileName([In, MarshalAs(UnmanagedType.BStr)] string IconFileName);
    }
}
