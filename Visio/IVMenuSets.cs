/*
 * Declares the COM collection of menu sets. .NET code can enumerate it with foreach, read one set
 * by its ID, or add a set with or without a chosen ID.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("000D0236-0000-0000-C000-000000000046"), TypeLibType((short) 0x1050)]
    public interface IVMenuSets : IEnumerable
    {
        /// <summary>
        /// The new-enum DispId -4, combined with the custom marshaler, gives foreach an IEnumerator
        /// over the COM enumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
        /// <summary>
        /// Looks up a set by its int lID.
        /// </summary>
        [SpecialName, DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuSet get_ItemAtID([In] int lID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020003)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuSet Add();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020004)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuSet AddAtID([In] int lID);
    }
}
