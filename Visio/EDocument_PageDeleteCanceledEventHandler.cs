/*
 * Handler type matching EDocument.PageDeleteCanceled: it takes one IVPage and is not COM-visible.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_PageDeleteCanceledEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IVPage Page);
}
