using System;
using Extensibility;
using System.Collections;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PelnoNix
{
	/// <summary>
	/// This class defines a generic logical model element and is used as a container
	///	for information retrieved from and sent to the ERwin model. It is a general
	/// container of information about an element in a logical model
	/// </summary>
	public class ModelElement
	{
		// An element type enumeration.
		public enum ElementType
		{
			/// <summary>
			/// Values are numbered from 0 in declaration order (Entity is 2, Category is 5), so
			/// inserting or reordering a member changes the number of every member after it.
			/// </summary>
			ObjectType = 0,
            Predicate,
			Entity,
			Relationship,
			Attribute,
			Category
		}
		
		ElementType type;					// Type of the Element of a model
		int elementID;						// This is represents the ID of each model element
		string modelFilePath;				// This represents the full file path including file suffix of  the Erwin model.
		IList elementProperties;			// This represents the library of the element properties

		// readonly  property returns the Eltype
		public ElementType Type 
		{
			get{ return type ;}
		}

		// readonly  property returns the identifier of an element
		public int ElementID
		{
			get { return elementID; }
		}
		// readonly  property returns the model file path
		public string ModelFilePath
		{
			get { return modelFilePath; }
		}
		// readonly  property returns the modelelement
		public IList ElementProperties
		{
			get { return elementProperties; }
		}
		
		// constructor to asssign the paramerters
		public ModelElement( int id, string modelPath, ElementType elementType, IList properties )
		{
			elementID = id;
			modelFilePath = modelPath;
			type = elementType;
			// The list reference is stored, not copied, so later changes by the caller show
			// through ElementProperties.
			elementProperties = properties;
		}
	}
}
