/*
 * Wraps a COM collection of menu sets that foreach can walk through GetEnumerator. Sets are looked
 * up by ID through ItemAtID and created with Add or AddAtID, each coming back as a MenuSet
 * interface.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000D0235-0000-0000-C000-000000000046"), ClassInterface(ClassInterfaceType.None)]
    public class MenuSetsClass : IVMenuSets, MenuSets, IEnumerable
    {
        /// <summary>
        /// DispId -4 is COM's new-enum ID. The custom marshaler adapts the COM enumerator to
        /// IEnumerator, and TypeLibFunc(1) marks it restricted.
        /// </summary>
        [TypeLibFunc(1), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName with the get_ prefix marks this as the getter of an ItemAtID property
        /// indexed by lID, not an ordinary method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020002), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MenuSet get_ItemAtID([In] int lID);
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MenuSet Add();
        /// <summary>
        /// lID is passed to COM unchecked, and the created set is returned as a MenuSet wrapper.
        /// </summary>
        [DispId(0x60020004), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MenuSet AddAtID([In] int lID);
    }
}
