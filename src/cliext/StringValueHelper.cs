/*
 * unmake_value accepts a string by reference and does nothing with it.
 */
namespace cliext
{
	internal class StringValueHelper
	{
		public static void unmake_value(ref string _Val)
		{
		}
	}
}
