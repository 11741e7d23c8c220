/*
 * unmake_value takes the value by reference and leaves it unchanged.
 */
namespace cliext
{
	internal class ObjectValueHelper
	{
		public static void unmake_value(ref object _Val)
		{
		}
	}
}
