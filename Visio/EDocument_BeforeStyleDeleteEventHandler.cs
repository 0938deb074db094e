/*
 * Handler type matching EDocument.BeforeStyleDelete: it takes one Style marshaled in and returns
 * nothing.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforeStyleDeleteEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Style Style);
}
