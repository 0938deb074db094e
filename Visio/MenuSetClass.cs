/*
 * Wraps a COM menu-set object and declares only Delete, which the runtime forwards to COM. Caption
 * is marked as the default member.
 */
namespace Visio
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("000D0230-0000-0000-C000-000000000046"), DefaultMember("Caption")]
    public class MenuSetClass : IVMenuSet, MenuSet
    {
        [DispId(0x60020000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }
}
