/*
 * Exercises the native containers behind the adapter: a node's child list, a texture's pattern
 * list and raw node vectors. It covers insert and remove with bounds checks, assignment into
 * destinations of every capacity case, and checked iterators that reject another container or a
 * step past the end. The helpers read a container's first-element pointer at +12 and treat
 * pointers as 32-bit ints, so they assume 4-byte native pointers.
 */
using System;
using Fenvarex.Bm3.SdkAdapter;
using Xunit;

namespace Fenvarex.Bm3.SdkAdapter.Tests
{
	public unsafe class NativeLayerTests
	{
		/// <summary>
		/// Maps each stored child pointer back to its index in kids, giving -1 for a pointer that
		/// is not among them, so the order can be compared as small numbers.
		/// </summary>
		private static int[] Children(ResIdeNode node, params ResIdeNode[] kids)
		{
			int[] order = Values((std.NodeVector*)Module1.GetResourceRecord(node.impl_));
			return Array.ConvertAll(order, child => Array.FindIndex(kids, kid => (int)kid.impl_ == child));
		}

		[Fact]
		public void ChildNodesAreAddedInsertedRemovedAndCleared()
		{
			// Inserting kids[3] at index 1 of a three-child list gives the order 0, 3, 1, 2.
			ResIdeNode parent = new ResIdeNode();
			ResIdeNode[] kids = { new ResIdeNode(), new ResIdeNode(), new ResIdeNode(), new ResIdeNode() };
			parent.AddChild(kids[0]);
			parent.AddChild(kids[1]);
			parent.AddChild(kids[2]);
			Assert.Equal(3, parent.ChildCount());
			parent.InsertChild(1, kids[3]);
			Assert.Equal(4, parent.ChildCount());
			Assert.Equal(new[] { 0, 3, 1, 2 }, Children(parent, kids));
			parent.RemoveChild(0);
			Assert.Equal(3, parent.ChildCount());
			Assert.Equal(new[] { 3, 1, 2 }, Children(parent, kids));
			// With three children, index 4 is beyond the insert range and index 3 is beyond the
			// remove range, so both are refused.
			Assert.Throws<InvalidOperationException>(() => parent.InsertChild(4, kids[0]));
			Assert.Throws<InvalidOperationException>(() => parent.RemoveChild(3));
			parent.ClearChild();
			Assert.Equal(0, parent.ChildCount());
			// The vector holds pointers only: the children outlive their removal.
			Assert.Equal(NodeTypeConst.ControlNull, kids[2].Basic_Meta_NodeType);
			// Each node is disposed on its own because clearing the parent left the children
			// alive.
			parent.Dispose();
			foreach (ResIdeNode kid in kids)
			{
				kid.Dispose();
			}
		}

		/// <summary>
		/// One pattern is appended per frame count, each covering the full 0 to 1 rectangle.
		/// </summary>
		private static Engine.Editor.Texture* TextureWith(params int[] frameCounts)
		{
			Engine.Editor.Texture* texture = Module1.CreateTextureHandle();
			foreach (int frames in frameCounts)
			{
				Engine.TexturePattern pattern;
				Module1.InitTexturePattern(&pattern, frames, 0f, 0f, 1f, 1f);
				Module1.AppendTexturePattern(texture, &pattern);
			}
			return texture;
		}

		private static int[] FrameCounts(Engine.Editor.Texture* texture)
		{
			// The pattern array starts at the pointer stored at +12 of the texture, and its length
			// comes from GetTexturePatternCount.
			Engine.TexturePattern* first = *(Engine.TexturePattern**)((byte*)texture + 12);
			int[] result = new int[Module1.GetTexturePatternCount(texture)];
			for (int i = 0; i < result.Length; ++i)
			{
				result[i] = first[i].frame_count;
			}
			return result;
		}

		[Fact]
		public void AssignTextureListCoversEveryCapacityCase()
		{
			// Destinations for assigning three patterns: larger holds five (it must shrink), roomy
			// has capacity 4 but only two patterns after two removals (they fit without
			// reallocating), and fresh is empty (it must allocate). Source is then assigned the
			// empty list.
			Engine.Editor.Texture* source = TextureWith(1, 2, 3);
			Engine.Editor.Texture* empty = TextureWith();
			Engine.Editor.Texture* larger = TextureWith(9, 9, 9, 9, 9);
			Engine.Editor.Texture* roomy = TextureWith(9, 9, 9, 9);
			Module1.RemoveTexturePattern(roomy, 0);
			Module1.RemoveTexturePattern(roomy, 0);
			Engine.Editor.Texture* fresh = TextureWith();

			Module1.AssignTextureList((std.TextureBase*)larger, (std.TextureBase*)source);
			Assert.Equal(new[] { 1, 2, 3 }, FrameCounts(larger));
			Module1.AssignTextureList((std.TextureBase*)roomy, (std.TextureBase*)source);
			Assert.Equal(new[] { 1, 2, 3 }, FrameCounts(roomy));
			// The three patterns fit into roomy's existing storage, so its capacity stays 4.
			Assert.Equal(4u, Module1.GetTexturePatternCapacity((std.TextureBase*)roomy));
			Module1.AssignTextureList((std.TextureBase*)fresh, (std.TextureBase*)source);
			Assert.Equal(new[] { 1, 2, 3 }, FrameCounts(fresh));
			Module1.AssignTextureList((std.TextureBase*)source, (std.TextureBase*)empty);
			Assert.Empty(FrameCounts(source));

			foreach (nint texture in new nint[] { (nint)source, (nint)empty, (nint)larger, (nint)roomy, (nint)fresh })
			{
				Module1.DestroyTextureHandle((Engine.Editor.Texture*)texture, 1u);
			}
		}

		private static std.NodeVector* VectorWith(params int[] values)
		{
			// Raw 24-byte memory is initialized as a vector, so cleanup has to call
			// ReleaseNodeVector before OperatorDelete. The ints are stored as node pointers and
			// the test only compares them as numbers.
			std.NodeVector* vector = Module1.InitNodeVector((std.NodeVector*)Module1.OperatorNew(24u));
			foreach (int value in values)
			{
				Module1.AddChildNode((Engine.Resources.NodeList*)vector, (Engine.Resources.IdeNode*)value);
			}
			return vector;
		}

		private static int[] Values(std.NodeVector* vector)
		{
			Engine.Resources.IdeNode** first = *(Engine.Resources.IdeNode***)((byte*)vector + 12);
			int[] result = new int[Module1.GetNodeVectorSize(vector)];
			for (int i = 0; i < result.Length; ++i)
			{
				result[i] = (int)first[i];
			}
			return result;
		}

		[Fact]
		public void CopyNodeVectorCoversEveryCapacityCase()
		{
			std.NodeVector* source = VectorWith(16, 32, 48);
			std.NodeVector* larger = VectorWith(4, 4, 4, 4, 4);
			std.NodeVector* roomy = VectorWith(4, 4, 4, 4);
			Module1.RemoveChildNode((Engine.Resources.NodeList*)roomy, 0);
			Module1.RemoveChildNode((Engine.Resources.NodeList*)roomy, 0);
			std.NodeVector* fresh = VectorWith();

			Module1.CopyNodeVector(larger, source);
			Assert.Equal(new[] { 16, 32, 48 }, Values(larger));
			Module1.CopyNodeVector(roomy, source);
			Assert.Equal(new[] { 16, 32, 48 }, Values(roomy));
			Assert.Equal(4u, Module1.GetNodeVectorCapacity(roomy));
			Module1.CopyNodeVector(fresh, source);
			Assert.Equal(new[] { 16, 32, 48 }, Values(fresh));
			// Copying an empty vector empties source but keeps its storage, so its capacity stays
			// 3.
			Module1.CopyNodeVector(source, VectorWith());
			Assert.Empty(Values(source));
			Assert.Equal(3u, Module1.GetNodeVectorCapacity(source));

			foreach (nint vector in new nint[] { (nint)source, (nint)larger, (nint)roomy, (nint)fresh })
			{
				Module1.ReleaseNodeVector((std.NodeVector*)vector);
				Module1.OperatorDelete((void*)vector);
			}
		}

		[Fact]
		public void CheckedIteratorsRefuseAnotherContainerAndAStepPastTheEnd()
		{
			Engine.Editor.Texture* one = TextureWith(1);
			Engine.Editor.Texture* other = TextureWith(1);
			// Three iterators share one stack block: it and end belong to one texture, and foreign
			// belongs to the other texture.
			std.TexturePatternIterator* it = stackalloc std.TexturePatternIterator[3];
			std.TexturePatternIterator* end = it + 1;
			std.TexturePatternIterator* foreign = it + 2;
			Module1.GetTexturePatternBegin(one, it);
			Module1.GetTexturePatternEnd(one, end);
			Module1.GetTexturePatternBegin(other, foreign);

			// Comparing iterators over different containers is refused.
			Assert.Throws<InvalidOperationException>(() => Module1.IsTexturePatternIteratorEqual((std.TexturePatternCursor*)it, (std.TexturePatternCursor*)foreign));
			// With a single pattern, one step from begin reaches end; a further step or a read at
			// end is refused.
			Module1.AdvanceIterator(it);
			Assert.True(Module1.IsTexturePatternIteratorEqual((std.TexturePatternCursor*)it, (std.TexturePatternCursor*)end));
			Assert.Throws<InvalidOperationException>(() => Module1.AdvanceIterator(it));
			Assert.Throws<InvalidOperationException>(() => Module1.GetIteratorPattern(it));

			Module1.DestroyTextureHandle(one, 1u);
			Module1.DestroyTextureHandle(other, 1u);
		}
	}
}
