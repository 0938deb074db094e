/*
 * Handler type mirroring EDocument.QueryCancelSelectionDelete: it takes one Selection and returns
 * the bool the handler supplies.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EDocument_QueryCancelSelectionDeleteEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Selection Selection);
}
