/*
 * Handler type mirroring EDocument.MasterDeleteCanceled: it takes one Master and is kept out of
 * COM exposure.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_MasterDeleteCanceledEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Master Master);
}
