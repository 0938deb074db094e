using Extensibility;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PelnoNix
{
	/// <summary>
	/// This class defines a logical model element property that is used to get or
	/// set a particular property of a logical model element.
	/// </summary>
	public class ModelElementProperty
	{
		/// <summary>
		/// Both strings are set once in the constructor and exposed read-only. A null value is kept
		/// as given.
		/// </summary>
		string propertyName;				// Property Name of the Element
		string propertyValue;				// Property value of the element

		// readonly property returns property name of the element
		public string PropertyName
		{
			get { return propertyName; } 
		}
		// readonly property returns property value of the element
		public string PropertyValue
		{
			get { return propertyValue; } 
		}
		// Constructor that assignes the passed parameters
		// to their respective variables
		public ModelElementProperty( string propName, string propValue )
		{
			propertyName = propName;
			propertyValue = propValue;
		}
	}	
}
