/*
 * Handler type mirroring EDocument.BeforeDocumentSave: it takes one Document marshaled in as an
 * interface pointer.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforeDocumentSaveEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document doc);
}
