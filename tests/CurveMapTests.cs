/*
 * Exercises the three native keyframe maps (float, vector and colour curves) through Module1. The
 * helpers dispatch on a kind number and read raw node bytes at fixed offsets, so a test can check
 * frame order, stored values, count and the header's rightmost slot without any managed wrapper.
 * The tests cover the reset layout of each keyframe buffer, slope mirroring, insert-or-replace by
 * frame, checked tree iterators, a long random run against a SortedDictionary, deep copies through
 * an editor node, and how the float curve evaluates constant, linear and spline segments. Every
 * map made with Create must be freed with Destroy of the same kind, which each test does in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using FloatKey = Engine.Editor.FloatCurveNative.KeyframeWithFrame;
using VectorKey = Engine.Editor.CurveMap.KeyframeWithFrame;
using ColorKey = Engine.Editor.ChannelMap.KeyframeWithFrame;

namespace Fenvarex.Bm3.SdkAdapter.Tests
{
	/// <summary>
	/// The three native keyframe maps (float, vector, colour curves), driven through Module1.
	/// Kind 0 is the float curve, 1 the vector curve, 2 the colour curve.
	/// </summary>
	public unsafe class CurveMapTests
	{
		/// <summary>
		/// Keyframe type codes as written into an element's type slot; Linear is the value the
		/// reset functions leave there.
		/// </summary>
		private const int Constant = 0, Linear = 1, Spline = 2, BreakSpline = 3;

		// Helpers

		private static void* Create(int kind)
		{
			// Any kind other than 0 or 1 gets a colour map; Destroy, Remove, Entries and Count use
			// the same fallback, so the kind passed must match across calls.
			switch (kind)
			{
				case 0: return Module1.CreateFloatCurve();
				case 1: return Module1.CreateCurveMap();
				default: return Module1.CreateChannelMap();
			}
		}

		/// <summary>
		/// The pointer is cast to the type chosen by kind, so passing a kind other than the one
		/// given to Create frees the wrong type.
		/// </summary>
		private static void Destroy(int kind, void* curve)
		{
			switch (kind)
			{
				case 0: Module1.DestroyFloatCurve((Engine.Editor.FloatCurveNative*)curve, 1u); break;
				case 1: Module1.DestroyCurveMap((Engine.Editor.CurveMap*)curve, 1u); break;
				default: Module1.DestroyChannelMap((Engine.Editor.ChannelMap*)curve, 1u); break;
			}
		}

		/// <summary>
		/// Inserts a default keyframe at frame whose first value component (and id) is value.
		/// </summary>
		private static void Insert(int kind, void* curve, float frame, float value)
		{
			// Each case resets the buffer first so that every field not set here holds its reset
			// default. The id is the value truncated, so 3.7 gives id 3. The vector and colour
			// cases fix the other components, so keys differ only in the first component, which is
			// the one Keys reads back.
			switch (kind)
			{
				case 0:
				{
					FloatKey k;
					Module1.ResetKeyframe(&k);
					k.m_frame = frame;
					k.m_id = (int)value;
					*Module1.GetKeyframeValuePointer((Engine.KeyframeBuffer*)&k) = value;
					Module1.InsertTrackKey((Engine.Editor.FloatCurveNative*)curve, &k);
					break;
				}
				case 1:
				{
					VectorKey k;
					Module1.ResetCurveKeyframe(&k);
					k.m_frame = frame;
					k.m_id = (int)value;
					Module1.SetVector3d(Module1.GetCurveKeyframeVector((Engine.CurveKeyframeBuffer*)&k), value, 2f, 3f, 4f);
					Module1.InsertCurveKey((Engine.Editor.CurveMap*)curve, &k);
					break;
				}
				default:
				{
					ColorKey k;
					Module1.ResetChannelKeyframe(&k);
					k.m_frame = frame;
					k.m_id = (int)value;
					Module1.SetColor4Rgba(Module1.GetChannelKeyframeColor((Engine.ChannelKeyframeBuffer*)&k), value, 0.5f, 0.25f, 1f);
					Module1.InsertChannelKey((Engine.Editor.ChannelMap*)curve, &k);
					break;
				}
			}
		}

		/// <summary>
		/// The index counts keys in frame order; the Remove test shows that index 1 of frames 0, 10
		/// and 20 erases frame 10.
		/// </summary>
		private static void Remove(int kind, void* curve, int index)
		{
			switch (kind)
			{
				case 0: Module1.RemoveFloatCurveKeyframe((Engine.Editor.FloatCurveNative*)curve, index); break;
				case 1: Module1.RemoveCurveMapKeyframe((Engine.Editor.CurveMap*)curve, index); break;
				default: Module1.RemoveChannelKeyframe((Engine.Editor.ChannelMap*)curve, index); break;
			}
		}

		/// <summary>
		/// The node values (key, then keyframe bytes) in iteration order, walked by the wrappers'
		/// Get*Keyframes, which give the address of each keyframe, 4 bytes after its key.
		/// </summary>
		private static List<byte[]> Entries(int kind, void* curve)
		{
			// Each address from Get*Keyframes points at a keyframe, and its float key sits 4 bytes
			// before it, so stepping back 4 and copying the size of the node value type captures
			// the key and the whole keyframe.
			nint[] keyframes;
			int size;
			switch (kind)
			{
				case 0:
					keyframes = Module1.GetTrackKeyframes((Engine.Editor.FloatCurveNative*)curve);
					size = sizeof(global::std.TrackNode);
					break;
				case 1:
					keyframes = Module1.GetCurveKeyframes((Engine.Editor.CurveMap*)curve);
					size = sizeof(global::std.CurveNode);
					break;
				default:
					keyframes = Module1.GetChannelKeyframes((Engine.Editor.ChannelMap*)curve);
					size = sizeof(global::std.ChannelNode);
					break;
			}
			return keyframes.Select(keyframe => Bytes((byte*)keyframe - 4, size)).ToList();
		}

		/// <summary>
		/// Copies into a new managed array, so the snapshot stays unchanged when the map is later
		/// edited or freed; the copy test relies on this when it compares entries after a Remove.
		/// </summary>
		private static byte[] Bytes(void* p, int size)
		{
			var bytes = new byte[size];
			for (int i = 0; i < size; i++)
			{
				bytes[i] = ((byte*)p)[i];
			}
			return bytes;
		}

		/// <summary>
		/// (frame key, first value component) of every entry; the value sits at +16 / +40 / +52
		/// of the node value (after the 4-byte key) in every layout.
		/// </summary>
		private static List<(float Frame, float Value)> Keys(int kind, void* curve)
		{
			// The reset test gives value offsets 12, 36 and 48 inside the keyframe; adding the
			// 4-byte key in front gives 16, 40 and 52. The frame is read from offset 0, the key
			// itself.
			int valueOffset = kind == 0 ? 16 : kind == 1 ? 40 : 52;
			return Entries(kind, curve).Select(e => (BitConverter.ToSingle(e, 0), BitConverter.ToSingle(e, valueOffset))).ToList();
		}

		private static int Count(int kind, void* curve)
		{
			switch (kind)
			{
				case 0: return Module1.GetTrackMapCount((Engine.Editor.FloatCurveNative*)curve);
				case 1: return Module1.GetCurveMapCount((Engine.Editor.CurveMap*)curve);
				default: return Module1.GetChannelMapCount((Engine.Editor.ChannelMap*)curve);
			}
		}

		/// <summary>
		/// The key of the node in the head's rightmost slot (+8 of the head node at +24).
		/// </summary>
		private static float RightmostKey(void* curve)
		{
			// Pointers are read as 32-bit ints, so this assumes 4-byte native pointers. The map's
			// head node pointer is at +24, the head's +8 slot points at the rightmost node, and
			// that node's key is at +12. The same offsets are used for all three kinds, and the
			// result only means something when the map is not empty.
			int head = *(int*)((byte*)curve + 24);
			return *(float*)(*(int*)(head + 8) + 12);
		}

		/// <summary>
		/// The type is set before the slopes because the slope setters read it: on a BreakSpline
		/// element each setter writes only its own slope, while on any other type the second call
		/// would overwrite the first slope too.
		/// </summary>
		private static void InsertFloat(Engine.Editor.FloatCurveNative* curve, float frame, float value, int type, float slopeL, float slopeR)
		{
			FloatKey k;
			Module1.ResetKeyframe(&k);
			var b = (Engine.KeyframeBuffer*)&k;
			k.m_frame = frame;
			*Module1.GetKeyframeValuePointer(b) = value;
			Module1.SetKeyframeType(b, 0, (Engine.KeyframeTypeConst)type);
			Module1.SetKeyframeFirstValue(b, 0, slopeL);
			Module1.SetKeyframeSecondValue(b, 0, slopeR);
			Module1.InsertTrackKey(curve, &k);
		}

		/// <summary>
		/// Keys at 10 (Constant, 1), 20 (Linear, 3), 30 (BreakSpline 5, slopes L 100 / R 0.5) and
		/// 50 (BreakSpline 2, slopes L -0.25 / R 100), inserted out of order.
		/// </summary>
		private static Engine.Editor.FloatCurveNative* SegmentCurve()
		{
			// Inserted out of order so that the map has to sort them. The 100 slopes sit on the
			// outer sides (left of 30, right of 50), so a spline evaluation that used them instead
			// of the inner slopes would be far off. Each segment's behaviour matches its earlier
			// key's type: 10 Constant, 20 Linear, 30 BreakSpline.
			Engine.Editor.FloatCurveNative* curve = Module1.CreateFloatCurve();
			InsertFloat(curve, 30f, 5f, BreakSpline, 100f, 0.5f);
			InsertFloat(curve, 10f, 1f, Constant, 0f, 0f);
			InsertFloat(curve, 50f, 2f, BreakSpline, -0.25f, 100f);
			InsertFloat(curve, 20f, 3f, Linear, 0f, 0f);
			return curve;
		}

		/// <summary>
		/// The wrappers report a misused iterator or a bad index as InvalidOperationException,
		/// which is checked here.
		/// </summary>
		private static void AssertInvalid(Action action)
		{
			Assert.Throws<InvalidOperationException>(action);
		}

		// Keyframe buffers

		[Fact]
		public void ResetKeyframes_AreLinearWithZeroSlopesAndValue_AtFrameZeroWithIdMinusOne()
		{
			// Element count, value offset, value float count, frame offset of each layout.
			var layouts = new[] { (1, 12, 1, 16), (3, 36, 4, 52), (4, 48, 4, 64) };
			// 72 bytes covers the largest layout, where the colour frame is at 64 and the id at
			// 68. Filling with 0xFF before each reset makes any field the reset skips read back as
			// garbage and fail.
			byte* buffer = stackalloc byte[72];
			for (int kind = 0; kind < 3; kind++)
			{
				for (int i = 0; i < 72; i++)
				{
					buffer[i] = 0xFF;
				}
				if (kind == 0) Module1.ResetKeyframe((FloatKey*)buffer);
				else if (kind == 1) Module1.ResetCurveKeyframe((VectorKey*)buffer);
				else Module1.ResetChannelKeyframe((ColorKey*)buffer);
				// For example the vector layout has 3 elements of 12 bytes (type int, left slope,
				// right slope) at 0 to 35, four value floats from 36, the frame at 52 and the id
				// at 56.
				var (elements, valueAt, floats, frameAt) = layouts[kind];
				for (int e = 0; e < elements; e++)
				{
					Assert.Equal(Linear, *(int*)(buffer + e * 12));
					Assert.Equal(0f, *(float*)(buffer + e * 12 + 4));
					Assert.Equal(0f, *(float*)(buffer + e * 12 + 8));
				}
				for (int v = 0; v < floats; v++)
				{
					Assert.Equal(0f, *(float*)(buffer + valueAt + v * 4));
				}
				Assert.Equal(0f, *(float*)(buffer + frameAt));
				Assert.Equal(-1, *(int*)(buffer + frameAt + 4));
			}
		}

		[Fact]
		public void SettingOneSlope_MirrorsItIntoTheOther_ExceptOnABreakSplineElement()
		{
			byte* buffer = stackalloc byte[72];
			for (int kind = 0; kind < 3; kind++)
			{
				// The last element is used, so the setter has to honour the element index and not
				// just write element 0.
				int e = kind == 0 ? 0 : kind + 1; // the last element: 0, 2, 3
				Action<float> setFirst, setSecond;
				if (kind == 0)
				{
					Module1.ResetKeyframe((FloatKey*)buffer);
					setFirst = s => Module1.SetKeyframeFirstValue((Engine.KeyframeBuffer*)buffer, e, s);
					setSecond = s => Module1.SetKeyframeSecondValue((Engine.KeyframeBuffer*)buffer, e, s);
				}
				else if (kind == 1)
				{
					Module1.ResetCurveKeyframe((VectorKey*)buffer);
					setFirst = s => Module1.SetCurveKeyframeFirstValue((Engine.CurveKeyframeBuffer*)buffer, e, s);
					setSecond = s => Module1.SetCurveKeyframeSecondValue((Engine.CurveKeyframeBuffer*)buffer, e, s);
				}
				else
				{
					Module1.ResetChannelKeyframe((ColorKey*)buffer);
					setFirst = s => Module1.SetChannelKeyframeFirstValue((Engine.ChannelKeyframeBuffer*)buffer, e, s);
					setSecond = s => Module1.SetChannelKeyframeSecondValue((Engine.ChannelKeyframeBuffer*)buffer, e, s);
				}
				float* slopeL = (float*)(buffer + e * 12 + 4);
				float* slopeR = (float*)(buffer + e * 12 + 8);

				*(int*)(buffer + e * 12) = Spline;
				setFirst(2f);
				Assert.Equal((2f, 2f), (*slopeL, *slopeR));
				setSecond(3f);
				Assert.Equal((3f, 3f), (*slopeL, *slopeR));

				*(int*)(buffer + e * 12) = BreakSpline;
				setFirst(7f);
				Assert.Equal((7f, 3f), (*slopeL, *slopeR));
				setSecond(-1f);
				Assert.Equal((7f, -1f), (*slopeL, *slopeR));
			}
		}

		// Insert, iteration, remove

		[Fact]
		public void Insert_KeepsFrameOrder_AndReplacesTheKeyAtAnExistingFrame()
		{
			// Frame 5 is inserted twice, so the second insert, with value 9, has to replace the
			// first instead of adding a key.
			var curve = Module1.CreateFloatCurve();
			try
			{
				Assert.True(Module1.IsTrackMapEmpty(curve));
				Insert(0, curve, 20f, 1f);
				Insert(0, curve, 5f, 2f);
				Insert(0, curve, 12f, 3f);
				Insert(0, curve, 5f, 9f);
				Assert.Equal(new[] { (5f, 9f), (12f, 3f), (20f, 1f) }, Keys(0, curve));
				Assert.Equal(3, Module1.GetTrackMapCount(curve));
				// The whole keyframe is replaced, id included.
				Assert.Equal(9, BitConverter.ToInt32(Entries(0, curve)[0], 24));
				Assert.Equal(20f, RightmostKey(curve));
			}
			finally
			{
				Module1.DestroyFloatCurve(curve, 1u);
			}
		}

		[Fact]
		public void Iterators_StopAtBothEnds_AndNeedAMap()
		{
			// The iterator lives on the stack and is bound to the map by GetTrackMapEnd.
			var curve = Module1.CreateFloatCurve();
			try
			{
				global::std.TrackMapTree.const_iterator storage;
				global::std.TrackMapTree.const_iterator* it = &storage;
				Module1.GetTrackMapEnd(curve, it);
				AssertInvalid(() => Module1.DecrementTrackConstIterator(it)); // end of an empty map
				Insert(0, curve, 1f, 1f);
				Insert(0, curve, 2f, 2f);

				// Stepping back from end lands on the rightmost key. Two steps reach the first
				// key, and a third is refused.
				Module1.DecrementTrackConstIterator(it); // end -> rightmost
				Assert.Equal(2f, Module1.GetTrackNodeFromConstIterator(it)->first);
				Module1.DecrementTrackConstIterator(it);
				Assert.Equal(1f, Module1.GetTrackNodeFromConstIterator(it)->first);
				AssertInvalid(() => Module1.DecrementTrackConstIterator(it)); // before begin

				Module1.GetTrackMapEnd(curve, it);
				AssertInvalid(() => Module1.IncrementTrackConstIterator(it)); // past end
				AssertInvalid(() => Module1.GetTrackNodeFromConstIterator(it)); // * on end

				// A default iterator belongs to no map, so it cannot move in either direction.
				global::std.TrackMapTree.const_iterator unboundStorage = default;
				global::std.TrackMapTree.const_iterator* unbound = &unboundStorage;
				AssertInvalid(() => Module1.IncrementTrackConstIterator(unbound));
				AssertInvalid(() => Module1.DecrementTrackConstIterator(unbound));
			}
			finally
			{
				Module1.DestroyFloatCurve(curve, 1u);
			}
		}

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void ManyInsertsAndRemoves_KeepOrderCountAndBothEnds(int kind)
		{
			// Seeding by kind keeps each run repeatable. Frames drawn from 0 to 199 repeat often,
			// which exercises replacement, and using the step as the value makes a replaced key
			// visible. When the map is not empty, about one step in three is a removal.
			var random = new Random(kind + 7);
			var expected = new SortedDictionary<float, float>();
			void* curve = Create(kind);
			try
			{
				for (int step = 0; step < 600; step++)
				{
					if (expected.Count > 0 && random.Next(3) == 0)
					{
						int index = random.Next(expected.Count);
						Remove(kind, curve, index);
						// ElementAt over the sorted keys names the same key that the native Remove
						// erases at that index.
						expected.Remove(expected.Keys.ElementAt(index));
					}
					else
					{
						float frame = random.Next(200);
						Insert(kind, curve, frame, step);
						expected[frame] = step;
					}
					// After every step, the count, the full key/value sequence in frame order and
					// the rightmost slot must all match the dictionary.
					Assert.Equal(expected.Count, Count(kind, curve));
					Assert.Equal(expected.Select(p => (p.Key, p.Value)), Keys(kind, curve));
					if (expected.Count > 0)
					{
						Assert.Equal(expected.Keys.Last(), RightmostKey(curve));
					}
				}
				if (kind == 0)
				{
					// Backwards from end, and lower bound through FindTrackKey.
					var c = (Engine.Editor.FloatCurveNative*)curve;
					var backwards = new List<float>();
					global::std.TrackMapTree.const_iterator it, end;
					// Stepping back exactly Count times from end visits every key without passing
					// begin, which would throw.
					Module1.GetTrackMapEnd(c, &it);
					for (int i = 0; i < expected.Count; i++)
					{
						Module1.DecrementTrackConstIterator(&it);
						backwards.Add(Module1.GetTrackNodeFromConstIterator(&it)->first);
					}
					Assert.Equal(expected.Keys.Reverse(), backwards);
					Module1.GetTrackMapEnd(c, &end);
					// Probes run -0.5, 0.5, and so on up to 200.5, halfway between the integer
					// frames, so each probe's lower bound is the next key above it, and 200.5 lies
					// past every key, giving end.
					for (float step = -0.5f; step < 201f; step += 1f)
					{
						// step is passed by address, which C# allows only for a local that no
						// lambda captures, so the lambda below uses the copy probe.
						float probe = step;
						Module1.FindTrackKey((global::std.TrackMapTree*)c, &it, &step);
						// The lowest expected key not below the probe, or null when there is none;
						// null has to match the native lookup returning the end iterator.
						float? bound = expected.Keys.Where(k => k >= probe).Cast<float?>().FirstOrDefault();
						Assert.Equal(bound, Module1.IsTrackConstIteratorEqual(&it, &end) ? (float?)null : Module1.GetTrackNodeFromConstIterator(&it)->first);
					}
				}
				// Draining at index 0 removes keys from the front, so the smallest-index path is
				// exercised until the map is empty.
				while (expected.Count > 0)
				{
					Remove(kind, curve, 0);
					expected.Remove(expected.Keys.First());
				}
				Assert.Empty(Keys(kind, curve));
			}
			finally
			{
				Destroy(kind, curve);
			}
		}

		[Fact]
		public void Remove_ErasesTheIndexthKey_AndAnIndexPastTheEndIsInvalid()
		{
			// After removing index 1 two keys remain, so index 2 equals the count and is refused,
			// like any larger index.
			var curve = Module1.CreateFloatCurve();
			try
			{
				Insert(0, curve, 0f, 1f);
				Insert(0, curve, 10f, 2f);
				Insert(0, curve, 20f, 3f);
				Module1.RemoveFloatCurveKeyframe(curve, 1);
				Assert.Equal(new[] { (0f, 1f), (20f, 3f) }, Keys(0, curve));
				AssertInvalid(() => Module1.RemoveFloatCurveKeyframe(curve, 2));
				AssertInvalid(() => Module1.RemoveFloatCurveKeyframe(curve, 5));
				Assert.Equal(2, Module1.GetTrackMapCount(curve));
			}
			finally
			{
				Module1.DestroyFloatCurve(curve, 1u);
			}
		}

		// Copies through a node

		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		public void CopyingACurveIntoANodeAndBack_KeepsEveryKey(int kind)
		{
			// Frames are inserted out of order with values frame + 1.
			void* source = Create(kind);
			void* back = Create(kind);
			Engine.Resources.IdeNode* node = Module1.CreateEditorNode();
			try
			{
				foreach (float frame in new[] { 40f, 0f, 25f, 5f, 60f })
				{
					Insert(kind, source, frame, frame + 1f);
				}
				*((byte*)source + 32) = 1;
				*(int*)((byte*)source + 36) = 123;
				// back starts with a key at frame 7, so the copy must replace its contents, not
				// merge into them: the result has 5 entries and no frame 7.
				Insert(kind, back, 7f, 7f); // replaced by the copy

				void* inNode;
				if (kind == 0)
				{
					// The Set call stores a copy of source in the node; Copy* then takes its
					// destination first and copies the node's curve into back.
					Module1.SetGenerateTiming(node, (Engine.Editor.FloatCurveNative*)source);
					inNode = Module1.GetGenerateTiming(node);
					Module1.CopyFloatCurve((Engine.Editor.FloatCurveNative*)back, (Engine.Editor.FloatCurveNative*)inNode);
				}
				else if (kind == 1)
				{
					Module1.SetTranslateValueCurve(node, (Engine.Editor.CurveMap*)source);
					inNode = Module1.GetTranslateValueCurve(node);
					Module1.CopyCurveMap((Engine.Editor.CurveMap*)back, (Engine.Editor.CurveMap*)inNode);
				}
				else
				{
					Module1.SetCenterColorCurve(node, (Engine.Editor.ChannelMap*)source);
					inNode = Module1.GetCenterColorCurve(node);
					Module1.CopyChannelMap((Engine.Editor.ChannelMap*)back, (Engine.Editor.ChannelMap*)inNode);
				}

				// Entries compares whole node values byte for byte, so every id and value
				// component must survive both copies.
				List<byte[]> expected = Entries(kind, source);
				Assert.Equal(5, expected.Count);
				Assert.Equal(expected, Entries(kind, inNode));
				Assert.Equal(expected, Entries(kind, back));
				Assert.Equal(5, Count(kind, back));
				// The rightmost slot of back must point at the copied key 60 and not at the old
				// key 7.
				Assert.Equal(60f, RightmostKey(back));
				Assert.Equal((1, 123), (*((byte*)back + 32), *(int*)((byte*)back + 36)));

				// The copies are deep: erasing from one leaves the others.
				Remove(kind, inNode, 2);
				Assert.Equal(expected, Entries(kind, back));
			}
			finally
			{
				// The node, back and source are freed separately because each holds its own copy
				// of the keys.
				Module1.DestroyEditorNode(node, 1u);
				Destroy(kind, back);
				Destroy(kind, source);
			}
		}

		// Evaluation

		[Fact]
		public void Value_OutsideTheKeys_HoldsTheEndKeys_AndAnEmptyCurveIsZero()
		{
			// An empty curve evaluates to 0. Before the first key the first value 1 holds, and
			// from the last key on the last value 2 holds.
			var curve = SegmentCurve();
			var empty = Module1.CreateFloatCurve();
			try
			{
				Assert.Equal(0f, Module1.GetFloatCurveValue(empty, 10f));
				Assert.Equal(1f, Module1.GetFloatCurveValue(curve, -3f));
				Assert.Equal(1f, Module1.GetFloatCurveValue(curve, 10f));
				Assert.Equal(2f, Module1.GetFloatCurveValue(curve, 50f));
				Assert.Equal(2f, Module1.GetFloatCurveValue(curve, 80f));
			}
			finally
			{
				Module1.DestroyFloatCurve(empty, 1u);
				Module1.DestroyFloatCurve(curve, 1u);
			}
		}

		[Fact]
		public void Value_OnAConstantSegment_HoldsTheEarlierKey()
		{
			var curve = SegmentCurve();
			try
			{
				// From 10 up to just before 20 the value stays 1; at exactly 20 key 20's value 3
				// takes over.
				Assert.Equal(1f, Module1.GetFloatCurveValue(curve, 15f));
				Assert.Equal(1f, Module1.GetFloatCurveValue(curve, 19.9f));
				Assert.Equal(3f, Module1.GetFloatCurveValue(curve, 20f));
			}
			finally
			{
				Module1.DestroyFloatCurve(curve, 1u);
			}
		}

		[Fact]
		public void Value_OnALinearSegment_Interpolates()
		{
			var curve = SegmentCurve();
			try
			{
				// From 20 (value 3) to 30 (value 5): at 25 t = 0.5 gives 4, and at 22 t = 0.2
				// gives 3.4. Precision is 5 decimal places.
				Assert.Equal(4.0, Module1.GetFloatCurveValue(curve, 25f), 5);
				Assert.Equal(3.4, Module1.GetFloatCurveValue(curve, 22f), 5);
			}
			finally
			{
				Module1.DestroyFloatCurve(curve, 1u);
			}
		}

		[Fact]
		public void Value_OnASplineSegment_IsHermiteWithTheOuterSlopesScaledByTheSegmentLength()
		{
			var curve = SegmentCurve();
			try
			{
				// 30 -> 50: t = 0.25, v0 5, v1 2, tangents 0.5 * 20 (key 30's right slope) and
				// -0.25 * 20 (key 50's left slope).
				double t = 0.25;
				// With t = 0.25 the basis weights are 0.84375, 0.15625, 0.140625 and -0.046875, so
				// the sum is 4.21875 + 0.3125 + 1.40625 + 0.234375 = 6.171875.
				double expected = (2 * t * t * t - 3 * t * t + 1) * 5 + (-2 * t * t * t + 3 * t * t) * 2
					+ (t * t * t - 2 * t * t + t) * 10 + (t * t * t - t * t) * -5;
				Assert.Equal(expected, Module1.GetFloatCurveValue(curve, 35f), 4);
				// At a key's own frame the spline gives that key's value exactly.
				Assert.Equal(5f, Module1.GetFloatCurveValue(curve, 30f));
			}
			finally
			{
				Module1.DestroyFloatCurve(curve, 1u);
			}
		}
	}
}
