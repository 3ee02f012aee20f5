using System;
using System.Collections;

namespace Dbasic
{
	// The runtime's helpers that the program calls as Other.
	public class Other
	{
		private b4p b4p;
		
		public Other(b4p b4p)
		{
			this.b4p = b4p;
			// GetComparer(2) returns null until an Other has been made.
			b4p.numbersCompare = new CCompareNumbers();
		}
		
		// A list or control made at run time is kept as _module_name.
		public string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}
		
		// Plays a wav file without waiting for it.
		public void Sound(string file)
		{
			new System.Media.SoundPlayer(file).Play();
		}
		
		// The order of ArrayList.Sort: 2 sorts as numbers; else null, the default order of text.
		public IComparer GetComparer(int type)
		{
			if (type == 2)
				return b4p.numbersCompare;
			return null;
		}
	}
	
	public class CCompareNumbers : IComparer
	{
		public int Compare(object x, object y)
		{
			// Both items are parsed as numbers in b4p.cul, so "9" sorts before "10". Text that is
			// not a number throws.
			return double.Parse(x.ToString(), b4p.cul).CompareTo(double.Parse(y.ToString(), b4p.cul));
		}
	}
	
	// The program's controls and lists by name.
	public class CHtControls : Hashtable
	{
	}
	
	public interface IStream
	{
		void Close();
	}
}
