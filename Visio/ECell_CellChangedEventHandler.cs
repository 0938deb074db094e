/*
 * Declares a handler type that takes one Cell, marshaled in as a COM interface pointer.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ECell_CellChangedEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
}
