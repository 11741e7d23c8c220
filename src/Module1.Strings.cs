/// <summary>
/// The native wide string (std.NativeString, 28 bytes): +4 the text, held inline while the
/// capacity at +24 is below 8 characters and in an allocated block otherwise, +20 the length.
/// Engine.ItemBuffer is reinterpreted as it.
/// </summary>
internal unsafe partial class Module1
{
	internal static std.NativeString* InitNativeString(std.NativeString* target)
	{
		*(int*)((byte*)target + 24) = 7;
		*(int*)((byte*)target + 20) = 0;
		*(char*)((byte*)target + 4) = '\0';
		return target;
	}

	/// <summary>
	/// Frees an allocated text and leaves the string empty, so a second call frees nothing.
	/// </summary>
	internal static void DestroyNativeString(std.NativeString* target)
	{
		if (*(int*)((byte*)target + 24) >= 8)
		{
			OperatorDelete(*(char**)((byte*)target + 4));
		}
		InitNativeString(target);
	}

	internal static std.NativeString* AssignNativeString(std.NativeString* target, std.NativeString* source)
	{
		if (target != source)
		{
			AssignNativeChars(target, GetNativeStringText(source), *(int*)((byte*)source + 20));
		}
		return target;
	}

	internal static std.NativeString* AssignNativeCString(std.NativeString* self, char* s)
	{
		int length = 0;
		while (s[length] != '\0')
		{
			++length;
		}
		return AssignNativeChars(self, s, length);
	}

	internal static char* GetNativeStringText(std.NativeString* self)
	{
		return *(int*)((byte*)self + 24) < 8 ? (char*)((byte*)self + 4) : *(char**)((byte*)self + 4);
	}

	/// <summary>
	/// Stores count characters and a terminator; a longer text gets a new block first, and the old
	/// one is freed only after the copy, since s may point into it.
	/// </summary>
	private static std.NativeString* AssignNativeChars(std.NativeString* self, char* s, int count)
	{
		char* old = null;
		if (count > *(int*)((byte*)self + 24))
		{
			if (*(int*)((byte*)self + 24) >= 8)
			{
				old = *(char**)((byte*)self + 4);
			}
			*(char**)((byte*)self + 4) = (char*)OperatorNew((uint)(count + 1) * sizeof(char));
			*(int*)((byte*)self + 24) = count;
		}
		char* text = GetNativeStringText(self);
		memmove_s(text, (uint)count * sizeof(char), s, (uint)count * sizeof(char));
		text[count] = '\0';
		*(int*)((byte*)self + 20) = count;
		if (old != null)
		{
			OperatorDelete(old);
		}
		return self;
	}
}
