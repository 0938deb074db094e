/*
 * Declares the COM interface for one menu, whose default member is Caption. Delete and
 * IconFileName are forwarded to the COM object by DispId.
 */
namespace Visio
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("Caption"), Guid("000D0222-0000-0000-C000-000000000046"), ComImport, TypeLibType((short) 0x1050)]
    public interface IVMenu
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        /// <summary>
        /// The file name is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020025)]
        void IconFileName([In, MarshalAs(UnmanagedType.BStr)] string IconFileName);
    }
}
