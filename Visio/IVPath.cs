/*
 * Declares the COM interface of a path made of curves. It yields its points as an array, one curve
 * by index, or each curve through foreach.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("000D0721-0000-0000-C000-000000000046"), TypeLibType((short) 0x1050)]
    public interface IVPath : IEnumerable
    {
        /// <summary>
        /// Tolerance is passed by value, and the points come back through the out Array xyArray.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Points([In] double Tolerance, out Array xyArray);
        /// <summary>
        /// DispId 0 is the standard default-member ID, so late-bound callers can index the path
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Curve get_Item([In] int Index);
        [DispId(-4), TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }
}
