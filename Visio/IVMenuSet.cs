/*
 * Declares the COM interface for one menu set, whose default member is Caption. Only Delete is
 * exposed, and it is forwarded by DispId.
 */
namespace Visio
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1050), DefaultMember("Caption"), Guid("000D0232-0000-0000-C000-000000000046"), ComImport]
    public interface IVMenuSet
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
    }
}
