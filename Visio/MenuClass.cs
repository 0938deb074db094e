/*
 * Wraps a COM menu object and forwards Delete and IconFileName to the COM implementation.
 * DefaultMember names Caption as its default member.
 */
namespace Visio
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000D0220-0000-0000-C000-000000000046"), DefaultMember("Caption"), ClassInterface(ClassInterfaceType.None)]
    public class MenuClass : IVMenu, Menu
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        /// <summary>
        /// IconFileName is declared as a method taking the name as a BSTR, so it is called with an
        /// argument rather than assigned.
        /// </summary>
        [DispId(0x60020025), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IconFileName([In, MarshalAs(UnmanagedType.BStr)] string IconFileName);
    }
}
