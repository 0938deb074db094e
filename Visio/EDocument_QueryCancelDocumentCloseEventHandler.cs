/*
 * Handler type matching EDocument.QueryCancelDocumentClose: it takes one Document and returns a
 * bool answer.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate bool EDocument_QueryCancelDocumentCloseEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Document doc);
}
