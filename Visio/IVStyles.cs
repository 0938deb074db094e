/*
 * Declares further COM interop interfaces for styles, toolbar sets, toolbars and a UI object,
 * bound to COM objects by Guid in the same way. The style collection creates styles from a name, a
 * base name and three short flags, looks them up by ID or by a VARIANT argument, and returns style
 * names through out arrays. The UI object saves to and loads from a named file and has UpdateUI.
 */
namespace Visio
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D070F-0000-0000-C000-000000000046")]
    public interface IVStyles : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(((System.Int16)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The three include flags are 16-bit shorts, not bool, so callers pass numeric values;
        /// both names are sent as BSTRs.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Style Add([In()] [MarshalAs(UnmanagedType.BStr)] string StyleName, [In()] [MarshalAs(UnmanagedType.BStr)] string BasedOn, [In()] short fIncludesText, [In()] short fIncludesLine, [In()] short fIncludesFill);

        [DispId(9)]
        [TypeLibFunc(((System.Int16)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        Style get_ItemFromID16([In()] short ObjectID);

        /// <summary>
        /// The out System.Array is marshaled as a SAFEARRAY that the COM side fills, and the caller
        /// receives a new managed array.
        /// </summary>
        [DispId(10)]
        void GetNames(out System.Array localeSpecificNameArray);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Style get_ItemFromID([In()] int ObjectID);

        /// <summary>
        /// This object parameter has no [In] attribute, but by-value parameters already marshal in
        /// only, so it behaves like get_ItemU on IVShapes.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Style get_ItemU([MarshalAs(UnmanagedType.Struct)] object NameOrIndex);

        /// <summary>
        /// Same SAFEARRAY out pattern as GetNames; only the parameter name differs, describing
        /// locale-independent rather than locale-specific names.
        /// </summary>
        [DispId(14)]
        void GetNamesU(out System.Array localeIndependentNameArray);
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0266-0000-0000-C000-000000000046")]
    public interface IVToolbarSets : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(((System.Int16)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns an existing ToolbarSet by int ID; AddAtID below takes an int ID, while Add takes
        /// no argument.
        /// </summary>
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ToolbarSet get_ItemAtID([In()] int lID);

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ToolbarSet Add();

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ToolbarSet AddAtID([In()] int lID);
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0255-0000-0000-C000-000000000046")]
    public interface IVToolbars : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(((System.Int16)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Toolbar Add();

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Toolbar AddAt([In()] int lIndex);
    }

    /// <summary>
    /// DefaultMember names Name as the default member for late-bound callers.
    /// </summary>
    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0202-0000-0000-C000-000000000046")]
    [DefaultMember("Name")]
    public interface IVUIObject
    {
        [DispId(1610743808)]
        [TypeLibFunc(((System.Int16)(64)))]
        void Delete();

        /// <summary>
        /// The path is passed as a BSTR; any failure on the COM side reaches .NET as an exception
        /// such as COMException.
        /// </summary>
        [DispId(1610743818)]
        void SaveToFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(1610743819)]
        void LoadFromFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// Takes no arguments and returns nothing, so any outcome of the call shows only through an
        /// exception.
        /// </summary>
        [DispId(1610743820)]
        void UpdateUI();
    }
}
