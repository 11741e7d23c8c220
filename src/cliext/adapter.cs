/*
 * Declares two static flags initialized to true, and a class that keeps the IComparer passed to
 * its constructor.
 */
namespace cliext
{
	internal struct ConvertibleFlag 
	{
		public static bool value = true;
	}

	internal struct SameTypeFlag
	{
		public static bool value = true;
	}

    internal class ComparerHolder
	{
	internal System.Collections.IComparer _Mycomp;
	public ComparerHolder(System.Collections.IComparer _Comp)
		{	// construct from comparator
		_Mycomp = _Comp;
		}
	}
}
