/*
 * Handler type mirroring EDocument.ConvertToGroupCanceled: it takes one inbound Selection and
 * returns nothing.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_ConvertToGroupCanceledEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
}
