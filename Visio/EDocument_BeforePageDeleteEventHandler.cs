/*
 * Handler type mirroring EDocument.BeforePageDelete: it takes one IVPage marshaled in and returns
 * nothing.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforePageDeleteEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVPage Page);
}
