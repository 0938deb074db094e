/*
 * Exposes a COM masters collection to .NET code. None of the methods has a body: the runtime
 * forwards each call to the COM object under its DispId. Callers can add or drop items, fetch one
 * by name, index or ID, read name lists, or enumerate the collection with foreach.
 */
namespace Visio
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("000D0708-0000-0000-C000-000000000046"), TypeLibType((short) 0x1050)]
    public interface IVMasters : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Master Add();
        /// <summary>
        /// The names come back in an out Array filled from a SAFEARRAY. GetNamesU, at DispId 12,
        /// has the same shape.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetNames(out Array localeSpecificNameArray);
        /// <summary>
        /// ObjectToDrop crosses as a bare IUnknown, so any COM object fits. xPos and yPos are
        /// shorts, which caps them at -32768..32767.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Master Drop([In, MarshalAs(UnmanagedType.IUnknown)] object ObjectToDrop, [In] short xPos, [In] short yPos);
        /// <summary>
        /// The argument is marshaled as a VARIANT, so a string or an int index can share this one
        /// parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        Master get_ItemU([In, MarshalAs(UnmanagedType.Struct)] object NameUIDOrIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void GetNamesU(out Array localeIndependentNameArray);
        [TypeLibFunc((short) 1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(EnumeratorToEnumVariantMarshaler))]
        IEnumerator GetEnumerator();
        [DispId(0x6002000e), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Master get_ItemFromID([In] int nID);
    }
}
