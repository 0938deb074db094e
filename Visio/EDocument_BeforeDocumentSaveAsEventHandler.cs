/*
 * Handler type with the same signature as EDocument.BeforeDocumentSaveAs: one inbound Document and
 * no return value.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforeDocumentSaveAsEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document doc);
}
