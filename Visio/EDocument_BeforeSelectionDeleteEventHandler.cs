/*
 * Handler type matching EDocument.BeforeSelectionDelete: it takes one inbound Selection and
 * returns no value.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforeSelectionDeleteEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
}
