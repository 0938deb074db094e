/*
 * Handler type mirroring EDocument.QueryCancelMasterDelete: it takes one Master and returns the
 * handler's bool.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EDocument_QueryCancelMasterDeleteEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Master Master);
}
