/*
 * Declares a handler type that takes one inbound Cell and returns nothing; ComVisible(false) keeps
 * it out of COM exposure.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ECell_FormulaChangedEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Cell Cell);
}
