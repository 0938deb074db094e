/*
 * Declares a dispatch-only COM interface with a single member, TextChanged, which receives the
 * Shape concerned and returns nothing.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("000D0B0C-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    public interface ECharacters
    {
        /// <summary>
        /// The host reaches this member by DispId 8320 rather than by name, so that id must stay as
        /// it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        [System.Runtime.InteropServices.DispIdAttribute(8320)]
        void TextChanged([System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
    }
}
