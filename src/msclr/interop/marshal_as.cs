using System.Collections.Generic;

namespace msclr.interop
{
	internal partial class marshal_context
	{
		public partial class StringMarshaler
		{
			/// <summary>
			/// Copies the string to native UTF-16 and records the copy in the cleanup list, so the
			/// context's Dispose frees it.
			/// </summary>
			public static unsafe char* marshal_as(ref string _from, LinkedList<object> _clean_up_list)
			{
				char* result;
				_clean_up_list.AddLast(new HGlobalUnicodeString(&result, _from));
				return result;
			}
		}
	}
}
