/*
 * Handler type matching EDocument.BeforeMasterDelete: it takes one Master, returns nothing, and is
 * not COM-visible.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforeMasterDeleteEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Master Master);
}
