/*
 * Wraps a COM collection of menu items. It implements IEnumerable so foreach works over it, while
 * Add and AddAt create items that come back as MenuItem interfaces.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000D0215-0000-0000-C000-000000000046"), ClassInterface(ClassInterfaceType.None)]
    public class MenuItemsClass : IVMenuItems, MenuItems, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enum ID. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and TypeLibFunc(1) marks the member restricted.
        /// </summary>
        [TypeLibFunc(1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MenuItem Add();
        /// <summary>
        /// lIndex goes straight to COM as a 32-bit int, and no range check happens on the managed
        /// side.
        /// </summary>
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MenuItem AddAt([In] int lIndex);
    }
}
