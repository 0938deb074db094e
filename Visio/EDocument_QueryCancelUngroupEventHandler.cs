/*
 * Handler type mirroring EDocument.QueryCancelUngroup: it takes one Selection and returns a bool
 * answer.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EDocument_QueryCancelUngroupEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
}
