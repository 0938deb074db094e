/*
 * Handler type mirroring EDocument.BeforeShapeTextEdit: it takes one Shape and is kept out of COM
 * exposure.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void EDocument_BeforeShapeTextEditEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
}
