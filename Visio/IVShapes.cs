/*
 * Declares COM interop interfaces that let .NET code call a shape collection and toolbar and
 * status-bar objects in an external COM object model. The runtime binds each interface to the COM
 * object by its Guid and converts arguments and results as the MarshalAs attributes direct. The
 * collection interfaces derive from IEnumerable and redeclare GetEnumerator so that foreach walks
 * the COM enumerator. Their Add, AddAt, AddAtID and item getters return further COM objects such
 * as Shape, ToolbarItem or StatusBar, on which Delete and IconFileName are then called.
 */
namespace Visio
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means a COM object supplies the implementation, so this Guid must equal that
    /// object's interface ID or casting to IVShapes throws InvalidCastException; calls also follow
    /// declaration order, so members must not be reordered.
    /// </summary>
    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D070D-0000-0000-C000-000000000046")]
    public interface IVShapes : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM new-enumerator ID; the custom marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator, and the new modifier hides IEnumerable.GetEnumerator
        /// so foreach uses this marshaled version.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((System.Int16)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(8)]
        void CenterDrawing();

        /// <summary>
        /// Differs from get_ItemFromID only in taking a 16-bit short, so an object ID above 32767
        /// cannot be passed here.
        /// </summary>
        [DispId(12)]
        [TypeLibFunc(((System.Int16)(64)))]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape get_ItemFromID16([In()] short ObjectID);

        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape get_ItemFromID([In()] int ObjectID);

        /// <summary>
        /// The object argument is marshaled as a VARIANT, so a string or a number can be passed and
        /// the COM side decides how to read it.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Shape get_ItemU([In()] [MarshalAs(UnmanagedType.Struct)] object NameUIDOrIndex);
    }

    /// <summary>
    /// DefaultMember names Caption as the member that late-bound callers reach through default
    /// access.
    /// </summary>
    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0252-0000-0000-C000-000000000046")]
    [DefaultMember("Caption")]
    public interface IVToolbar
    {
        /// <summary>
        /// Dispatch IDs are scoped to each interface, so the same value on several interfaces does
        /// not clash.
        /// </summary>
        [DispId(1610743808)]
        void Delete();
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0262-0000-0000-C000-000000000046")]
    [DefaultMember("Caption")]
    public interface IVToolbarSet
    {
        [DispId(1610743808)]
        void Delete();
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0242-0000-0000-C000-000000000046")]
    [DefaultMember("ActionText")]
    public interface IVToolbarItem
    {
        [DispId(1610743808)]
        void Delete();

        /// <summary>
        /// Declared as a method rather than a property; the string is converted to a BSTR for the
        /// duration of the call.
        /// </summary>
        [DispId(1610743809)]
        void IconFileName([In()] [MarshalAs(UnmanagedType.BStr)] string IconFileName);
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0245-0000-0000-C000-000000000046")]
    public interface IVToolbarItems : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(((System.Int16)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Returns the new ToolbarItem as a COM interface; AddAt below takes an explicit int index
        /// instead.
        /// </summary>
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ToolbarItem Add();

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ToolbarItem AddAt([In()] int lIndex);
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0282-0000-0000-C000-000000000046")]
    [DefaultMember("Caption")]
    public interface IVStatusBar
    {
        [DispId(1610743808)]
        void Delete();
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0272-0000-0000-C000-000000000046")]
    [DefaultMember("ActionText")]
    public interface IVStatusBarItem
    {
        [DispId(1610743808)]
        void Delete();

        [DispId(1610743809)]
        void IconFileName([In()] [MarshalAs(UnmanagedType.BStr)] string IconFileName);
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0275-0000-0000-C000-000000000046")]
    public interface IVStatusBarItems : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(((System.Int16)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StatusBarItem Add();

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StatusBarItem AddAt([In()] int lIndex);
    }

    [ComImport()]
    [TypeLibType(((System.Int16)(4176)))]
    [Guid("000D0285-0000-0000-C000-000000000046")]
    public interface IVStatusBars : System.Collections.IEnumerable
    {
        [DispId(-4)]
        [TypeLibFunc(((System.Int16)(1)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Looks up an existing StatusBar by int ID, while AddAtID creates one for a given ID.
        /// </summary>
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StatusBar get_ItemAtID([In()] int lID);

        [DispId(1610743811)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StatusBar Add();

        [DispId(1610743812)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StatusBar AddAtID([In()] int lID);
    }
}
