/*
 * Declares a handler type with the same one-Shape, void signature as ECharacters.TextChanged, kept
 * out of COM exposure.
 */
namespace Visio
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void ECharacters_TextChangedEventHandler([System.Runtime.InteropServices.In()]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Shape Shape);
}
