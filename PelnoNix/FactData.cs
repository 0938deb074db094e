/*
 * Splits one text line into an ordered list of elements, each tagged in the parallel elementTypes
 * list as an Object, a Predicate or a Comment. The constructor cuts off any trailing // comment
 * and sends the rest to one of two parsers. ParseBracketedText is for lines whose objects are
 * already in square brackets. ParseCapitalizedText first wraps capitalized words in brackets, then
 * hands the result to ParseBracketedText. The comment is appended last, and a line whose brackets
 * fail validation keeps no Object or Predicate elements.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace PelnoNix
{
	public class FactData
	{
		public int LineNumber;
		public string InputString;
		public enum ElementType { Object, Predicate, Comment };
		/// <summary>
		/// Holds the trimmed element strings; elementTypes keeps the ElementType for the same
		/// index, so both lists are always added to together.
		/// </summary>
		public System.Collections.ArrayList elements = new System.Collections.ArrayList();
		   //FactData.ElementType=ArrayList
		public System.Collections.ArrayList elementTypes = new System.Collections.ArrayList(); 
		/// <summary>
		/// Set only by ParseBracketedText, when validation fails or the text has no brackets at
		/// all.
		/// </summary>
		public bool IgnoredLine = false;
			
		public FactData(string rawString, bool bracketsOnly, int line)
		{
			// A blank line returns early, leaving LineNumber at 0, InputString null and the lists
			// empty.
			if (rawString.Trim().Length < 1)
				return;
			
			LineNumber = line;
			InputString = rawString;
			elements.Clear();
			elementTypes.Clear();
    
			// do separate read of comments at end of processed text
			int commentindex = rawString.IndexOf("//",0);
			if (commentindex >= 0) 
			{
				// A comment at position 0 skips parsing, so the line holds only the Comment
				// element. Parsing runs before the comment is added because both parse methods
				// clear the lists.
				if (commentindex > 0 && bracketsOnly != false)
					ParseBracketedText(rawString.Substring(0, commentindex).Trim());
				else if (commentindex > 0)
					ParseCapitalizedText(rawString.Substring(0, commentindex).Trim());
				
				elements.Add(rawString.Substring(commentindex).Trim());
	  			elementTypes.Add(ElementType.Comment);
	  			// continue after storing comment	
			}
			else
			{
				// if no comments, process text normally
				if (bracketsOnly)
					ParseBracketedText(rawString.Trim());
				else
					ParseCapitalizedText(rawString.Trim());
			}
		}

		protected void ParseBracketedText(string rawString)
		{
			char[] splitChars = { '[', ']' };
			elements.Clear();
			elementTypes.Clear();
      
			// check that text has balanced brackets.
			int openBrackets = 0;
			int closeBrackets = 0;			
			for (int charnum =0; charnum < rawString.Length; charnum++)
			{
				if (rawString.Substring(charnum, 1) == "[")
					openBrackets += 1;
				else if (rawString.Substring(charnum, 1) == "]")
					closeBrackets += 1;
			}
			
			// The line is rejected if open and close counts differ, if it contains '/' without
			// starting with '[' and having exactly two open brackets, or if brackets don't
			// strictly alternate open, close, open, close, so '[a [b]]' and '][' both fail.
			bool ignoreLine = false;
			
			// first check for unbalanced brackets
			if (openBrackets != closeBrackets)			
				ignoreLine = true;
			else// then check for improper brackets
			{
				// no slashes allowed without brackets
				if (rawString.IndexOf("/") >= 0 && 
					(rawString.Substring(0, 1) != "[" || openBrackets != 2))
				{
					ignoreLine = true;
				}
				else
				{
					// check that open and close brackets come in pairs
					System.Collections.ArrayList openPositions = new System.Collections.ArrayList();
					System.Collections.ArrayList closePositions = new System.Collections.ArrayList();
					
					// find all bracket positions, and store in array lists
					for (int charnum =0; charnum < rawString.Length; charnum++)
					{
						if (rawString.Substring(charnum, 1) == "[")
							openPositions.Add(charnum);
						else if (rawString.Substring(charnum, 1) == "]")
							closePositions.Add(charnum);						
					}
					
					// validate that bracket pairs are matched
					int startPos = -1;
					// startPos holds the last accepted position, so each open must follow the
					// previous close and each close must follow its own open.
					for (int bracketcount =0; bracketcount < openPositions.Count && ignoreLine == false; 
						bracketcount++)
					{
						if ((int)openPositions[bracketcount] <= startPos)
							ignoreLine = true;
						else
							startPos = (int)openPositions[bracketcount];
						
						if ((int)closePositions[bracketcount] <= startPos)
							ignoreLine = true;
						else
							startPos = (int)closePositions[bracketcount];
					}
				}  
			}  
					
			string[] splitstring = rawString.Split(splitChars);			
							
			// Without any bracket the split yields one piece and the line is ignored. For '[Cat]
			// sits on [Mat]' the pieces are '', 'Cat', ' sits on ', 'Mat', '', giving Object Cat,
			// Predicate 'sits on', Object Mat, with empty pieces dropped.
			if (splitstring.Length > 1 && ignoreLine == false)
			{
				for (int piece = 0; piece < splitstring.Length; piece++)
				{
					// A piece counts as an Object when its text appears between brackets somewhere
					// in the line.
					if (rawString.IndexOf("[" + splitstring[piece] + "]") >= 0 &&
						splitstring[piece].Trim() != "")
					{
							elements.Add(splitstring[piece].Trim());
							elementTypes.Add(ElementType.Object);
					}
					else if (splitstring[piece].Trim().Length > 0)
            		{
						elements.Add(splitstring[piece].Trim());
						elementTypes.Add(ElementType.Predicate);
					}
				}
			}    
			else
				IgnoredLine = true;
		}
		
		protected void ParseCapitalizedText(string rawString)
		{
			// Splitting on an empty char array splits on whitespace; repeated spaces leave empty
			// words, which get an empty shortString and are dropped.
			string[] splitCapitalized = rawString.Split(new char[0]);
			string reformattedString = "";
			string shortString;
			
			// Each word whose first character is unchanged by ToUpper, other than '/' and ']',
			// becomes its own bracketed Object, so 'Cat sits on Mat' becomes '[Cat] sits on [Mat]'
			// and 'New York' gives two Objects.
			for (int wordcount =0; wordcount < splitCapitalized.Length; wordcount++)
			{
				if(splitCapitalized[wordcount].Trim() != "")
              		shortString = splitCapitalized[wordcount].Trim().Substring(0,1); 
              	else 
              		shortString = "";
              
				// A word starting with '[' opens an already bracketed phrase: words are gathered
				// up to one ending in ']', or to the end of the line, and copied unchanged.
				if (shortString == "[")
				{
					int startCheck = wordcount;
					bool finalCheck = false;
					string CheckForCloseBracket = "";
					while (finalCheck == false && startCheck != splitCapitalized.Length)
					{
						CheckForCloseBracket += " " + splitCapitalized[startCheck].Trim();
						if (splitCapitalized[startCheck].EndsWith("]"))
							finalCheck = true;					
						else if (startCheck == (splitCapitalized.Length - 1))
							finalCheck = true;
						else
							startCheck++;
					}
			  		reformattedString = reformattedString + " " + CheckForCloseBracket.Trim();
			  		// Jumping to the last gathered word lets the loop increment move past the
			  		// whole phrase.
			  		wordcount = startCheck;
				}		  
          		else if (shortString != "" & shortString != "/" & shortString != "]" & shortString.ToUpper() == shortString)
			  		reformattedString = reformattedString + " [" + splitCapitalized[wordcount].Trim() + "]";
			  	else if (shortString != "")
			  		reformattedString = reformattedString + " " + splitCapitalized[wordcount].Trim();
			  	// if line starts with a capital letter
		  }	  
		      
		  // Empty bracket pairs are removed before the result is validated and split.
		  this.ParseBracketedText(reformattedString.Replace("[]","").Trim());
		}   
	}
}
