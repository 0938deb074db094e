/*
 * Declares the COM collection of pages, reached from .NET through DispIds. Callers can add a page,
 * fetch one by name, index or ID, read name arrays, or enumerate with foreach. Each add or fetch
 * returns the IVPage interface itself rather than a class type.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [TypeLibType((short) 0x1050), Guid("000D070A-0000-0000-C000-000000000046"), ComImport]
    public interface IVPages : IEnumerable
    {
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVPage Add();
        /// <summary>
        /// The names come back in an out Array. GetNamesU, at DispId 11, differs only in the name
        /// of its parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void GetNames(out Array localeSpecificNameArray);
        /// <summary>
        /// NameOrIndex is marshaled as a VARIANT, so either a string or an int fits.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVPage get_ItemU([In, MarshalAs(UnmanagedType.Struct)] object NameOrIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void GetNamesU(out Array localeIndependentNameArray);
        [TypeLibFunc((short) 1), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0x6002000d)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVPage get_ItemFromID([In] int nID);
    }
}
