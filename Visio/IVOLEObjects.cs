/*
 * Declares a COM collection of OLE objects that offers only enumeration. The new-enum DispId -4
 * and the custom marshaler let foreach walk it as an IEnumerator.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("000D071E-0000-0000-C000-000000000046"), TypeLibType((short) 0x1050), ComImport]
    public interface IVOLEObjects : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4), TypeLibFunc((short) 1)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
    }
}
