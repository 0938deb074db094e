/*
 * Declares the COM interface for one menu item, whose default member is Caption. Delete and
 * IconFileName reach the COM object through their DispIds.
 */
namespace Visio
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Caption"), Guid("000D0212-0000-0000-C000-000000000046"), ComImport, TypeLibType((short) 0x1050)]
    public interface IVMenuItem
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)]
        void Delete();
        /// <summary>
        /// Takes its string as a BSTR and returns nothing.
        /// </summary>
        [DispId(0x60020023), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IconFileName([In, MarshalAs(UnmanagedType.BStr)] string IconFileName);
    }
}
