/*
 * Handler type mirroring EDocument.SelectionDeleteCanceled: it takes one inbound Selection,
 * returns nothing, and is not COM-visible.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_SelectionDeleteCanceledEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
}
