/// <summary>
/// The native node's life: CreateEditorNode allocates a zeroed node and constructs every object
/// embedded in it; ResetEditorNode, the destructor body DestroyEditorNode runs, destroys them.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Fills a freshly allocated node in a fixed order: the four texts, then the float, vector and
	/// colour curves, then the texture vector and the resource record.
	/// </summary>
	internal static Engine.Resources.IdeNode* CreateEditorNode()
	{
		// OperatorNew gets the block from calloc, so every byte starts at zero, and it throws
		// OutOfMemoryException rather than returning null.
		Engine.Resources.IdeNode* node = (Engine.Resources.IdeNode*)OperatorNew((uint)sizeof(Engine.Resources.IdeNode));
		foreach (nint text in NodeTexts(node))
		{
			InitItemBuffer((Engine.ItemBuffer*)text);
		}
		foreach (nint curve in NodeFloatCurves(node))
		{
			InitTrackMapTree((std.TrackMapTree*)curve);
		}
		foreach (nint curve in NodeVectorCurves(node))
		{
			InitCurveMapTree((std.CurveMapTree*)curve);
		}
		foreach (nint curve in NodeColorCurves(node))
		{
			InitChannelMapTree((std.ChannelMapTree*)curve);
		}
		InitTextureBase((std.TextureBase*)GetTextureHandle(node));
		InitResourceRecord(GetResourceRecord(node));
		return node;
	}

	/// <summary>
	/// Tears down in the reverse group order of CreateEditorNode, with the record first and the
	/// texts last; the node's memory itself is not freed here.
	/// </summary>
	internal static void ResetEditorNode(Engine.Resources.IdeNode* node)
	{
		ReleaseResourceRecord(GetResourceRecord(node));
		ResetTextureHandle(GetTextureHandle(node));
		foreach (nint curve in NodeColorCurves(node))
		{
			// The slots built as ChannelMapTree are reset through the ChannelMap view of the same
			// address; the vector and float loops below do the same with their own views.
			ResetChannelMap((Engine.Editor.ChannelMap*)curve);
		}
		foreach (nint curve in NodeVectorCurves(node))
		{
			ResetCurveMap((Engine.Editor.CurveMap*)curve);
		}
		foreach (nint curve in NodeFloatCurves(node))
		{
			ResetFloatCurve((Engine.Editor.FloatCurveNative*)curve);
		}
		foreach (nint text in NodeTexts(node))
		{
			ClearItemBuffer((Engine.ItemBuffer*)text);
		}
	}

	/// <summary>
	/// The native strings at +0, +1660, +1688 and +1772.
	/// </summary>
	private static nint[] NodeTexts(Engine.Resources.IdeNode* node)
	{
		// Creation and reset both walk this array, so a slot added here is built and torn down
		// together.
		return new nint[] { (nint)GetNodeName(node), (nint)GetTextureDummy(node), (nint)GetPictureName(node), (nint)GetModelName(node) };
	}

	/// <summary>
	/// The float curves at +140, +1004, +1056 and +1604.
	/// </summary>
	private static nint[] NodeFloatCurves(Engine.Resources.IdeNode* node)
	{
		return new nint[] { (nint)GetGenerateTiming(node), (nint)GetMagnitudeCurve(node), (nint)GetAreaCurve(node), (nint)GetBlendCurve(node) };
	}

	/// <summary>
	/// The vector curves from +276 to +1852.
	/// </summary>
	private static nint[] NodeVectorCurves(Engine.Resources.IdeNode* node)
	{
		// Twelve curve addresses. Reset reverses the order of the groups but walks each array
		// forward, so within this group construction and reset run in the same order.
		return new nint[]
		{
			(nint)GetTranslateValueCurve(node), (nint)GetTranslateSpeedCurve(node), (nint)GetRotateValueCurve(node), (nint)GetRotateSpeedCurve(node),
			(nint)GetScaleValueCurve(node), (nint)GetScaleSpeedCurve(node), (nint)GetCollisionSizeCurve(node), (nint)GetCollisionPositionCurve(node),
			(nint)GetCollisionSlopeCurve(node), (nint)GetDirectionCurve(node), (nint)GetCenterPositionCurve(node), (nint)GetDeformationSizeCurve(node)
		};
	}

	/// <summary>
	/// The colour curves at +1264, +1336, +1408, +1480 and +1552.
	/// </summary>
	private static nint[] NodeColorCurves(Engine.Resources.IdeNode* node)
	{
		return new nint[] { (nint)GetCenterColorCurve(node), (nint)GetLeftTopColorCurve(node), (nint)GetRightTopColorCurve(node), (nint)GetLeftBottomColorCurve(node), (nint)GetRightBottomColorCurve(node) };
	}
}
