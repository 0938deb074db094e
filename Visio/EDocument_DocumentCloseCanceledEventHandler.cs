/*
 * Handler type matching EDocument.DocumentCloseCanceled: it takes one inbound Document and returns
 * nothing.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_DocumentCloseCanceledEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document doc);
}
