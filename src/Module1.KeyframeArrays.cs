/// <summary>
/// The keyframes of a native curve in frame order, as addresses of their KeyframeWithFrame
/// entries, walked with the maps' checked iterators; the curve wrappers copy them out.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Sizes the array by the map's count, then fills one slot per step from begin to end, so the
	/// sorted tree yields frame order. An empty curve gives an empty array.
	/// </summary>
	internal static nint[] GetTrackKeyframes(Engine.Editor.FloatCurveNative* curve)
	{
		nint[] result = new nint[GetTrackMapCount(curve)];
		std.TrackMapTree.iterator it;
		std.TrackMapTree.iterator end;
		GetTrackMapBegin(curve, &it);
		GetTrackMapEnd(curve, &end);
		// The iterators are cast to const iterators for the comparison.
		for (int i = 0; IsTrackIteratorNotEqual((std.TrackMapTree.const_iterator*)&it, (std.TrackMapTree.const_iterator*)&end); ++i, IncrementTrackIterator(&it))
		{
			// Stores the address of the node's keyframe entry, not a copy; the curve wrappers copy
			// from it.
			result[i] = (nint)(&GetTrackNode(&it)->second);
		}
		return result;
	}

	/// <summary>
	/// Same walk as GetTrackKeyframes, over the vector curve map.
	/// </summary>
	internal static nint[] GetCurveKeyframes(Engine.Editor.CurveMap* curve)
	{
		nint[] result = new nint[GetCurveMapCount(curve)];
		std.CurveMapTree.iterator it;
		std.CurveMapTree.iterator end;
		GetCurveMapBegin(curve, &it);
		GetCurveMapEnd(curve, &end);
		for (int i = 0; IsCurveIteratorNotEqual((std.CurveMapTree.const_iterator*)&it, (std.CurveMapTree.const_iterator*)&end); ++i, IncrementCurveIterator(&it))
		{
			result[i] = (nint)(&GetCurveElement(&it)->second);
		}
		return result;
	}

	/// <summary>
	/// Same walk, over the colour curve map.
	/// </summary>
	internal static nint[] GetChannelKeyframes(Engine.Editor.ChannelMap* curve)
	{
		nint[] result = new nint[GetChannelMapCount(curve)];
		std.ChannelMapTree.iterator it;
		std.ChannelMapTree.iterator end;
		GetChannelMapBegin(curve, &it);
		GetChannelMapEnd(curve, &end);
		for (int i = 0; IsChannelIteratorNotEqual((std.ChannelMapTree.const_iterator*)&it, (std.ChannelMapTree.const_iterator*)&end); ++i, IncrementChannelIterator(&it))
		{
			result[i] = (nint)(&GetChannelElement(&it)->second);
		}
		return result;
	}
}
