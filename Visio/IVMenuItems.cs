/*
 * Declares the COM collection of menu items. .NET code can walk it with foreach or extend it with
 * Add and AddAt, and each call goes to the COM object by DispId.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("000D0216-0000-0000-C000-000000000046"), ComImport, TypeLibType((short) 0x1050)]
    public interface IVMenuItems : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enum ID, and the custom marshaler turns the COM enumerator
        /// into an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc((short) 1), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
        [DispId(0x60020002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuItem Add();
        [DispId(0x60020003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MenuItem AddAt([In] int lIndex);
    }
}
