/*
 * Handler type matching EDocument.BeforeDocumentClose: it takes one Document, returns nothing, and
 * is kept out of COM exposure.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforeDocumentCloseEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document doc);
}
