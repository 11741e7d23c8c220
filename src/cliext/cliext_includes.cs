/*
 * Declares iterator category tags as a class hierarchy running from input to forward to
 * bidirectional to random access, so a more capable tag converts to any weaker one. The output tag
 * and the internal integer tag stand outside this chain, and the container classes are empty
 * markers.
 */
namespace cliext 
{
	internal class input_iterator_tag {
			/// <summary>
			/// The argument is ignored; these constructors only let one tag be built from another
			/// tag of the same type.
			/// </summary>
			public input_iterator_tag(input_iterator_tag tag) {}
			public input_iterator_tag() {}
	}

	internal class output_iterator_tag {
			public output_iterator_tag(output_iterator_tag tag) {}
			public output_iterator_tag() {}
	}

	internal class forward_iterator_tag : input_iterator_tag {
			public forward_iterator_tag(forward_iterator_tag tag) {}
			public forward_iterator_tag() {}
	}

	internal class bidirectional_iterator_tag : forward_iterator_tag {
			public bidirectional_iterator_tag(bidirectional_iterator_tag tag) {}
			public bidirectional_iterator_tag() {}
	}

	internal class random_access_iterator_tag : bidirectional_iterator_tag {
			public random_access_iterator_tag(random_access_iterator_tag tag) {}
			public random_access_iterator_tag() {}
	}

internal class _Int_iterator_tag
	{	// internal random-access iterator tag type
	public _Int_iterator_tag(_Int_iterator_tag tag)
		{	// construct from input of output iterator tag
		}

	public _Int_iterator_tag()
		{
		}
	}

	internal class ContainerIterator
	{
	}

	internal class ContainerAllocator
	{
	}

	internal class ContainerNode
	{
	}

	internal class ContainerRange
	{
	}

	internal class ContainerSentinel
	{
	}

	internal class ContainerWrapper
	{
	}
}
