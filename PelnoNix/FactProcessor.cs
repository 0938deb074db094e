/*
 * Reads a text file line by line into the facts list, one FactData per non-blank line.
 */
using System;
using System.IO;

namespace PelnoNix
{
	public class FactProcessor
	{
		public System.Collections.ArrayList facts = new System.Collections.ArrayList();
		
		public FactProcessor()
		{}
		
		public void LoadText(string fileName, bool bracketsOnly)
		{
			// Each load replaces any earlier facts.
			facts.Clear();
			
			FileStream processFile =File.Open(fileName,FileMode.Open,FileAccess.Read,FileShare.Read);
			StreamReader sr = new StreamReader(processFile);
			
			// i also counts blank lines, so each FactData gets its 1-based line number in the
			// file.
			int i = 1;
			while (sr.Peek() > 0)
			{	
				string currentLine = sr.ReadLine();
				if (currentLine.Trim() != "")
					facts.Add(new FactData(currentLine, bracketsOnly, i));
			  	i += 1;
			} //end while
			sr.Close();
		  	}
		}
}
