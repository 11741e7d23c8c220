using System.Runtime.InteropServices;

namespace Engine
{
	/// <summary>
	/// One pattern of a texture: a frame count and its crop rectangle, 20 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TexturePattern
	{
		public int frame_count;
		public TextureCrop crop;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct TextureCrop
	{
		public float left;
		public float top;
		public float width;
		public float height;
	}

	/// <summary>
	/// A node's text, laid out as a native wide string (std.NativeString).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct ItemBuffer
	{
	}

	/// <summary>
	/// One 12-byte element of a keyframe: its type, then the left and right slopes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct KeyframeElementInfo
	{
		public int element_exist_flag;
		public float screen_x;
		public float screen_y;
	}

	/// <summary>
	/// Keyframe of a float curve: one element, then the value at +12.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public struct KeyframeBuffer
	{
	}

	/// <summary>
	/// Keyframe of a vector curve: three elements, then the vector at +36.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 52)]
	public struct CurveKeyframeBuffer
	{
	}

	/// <summary>
	/// Keyframe of a colour curve: four elements, then the colour at +48.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 64)]
	public struct ChannelKeyframeBuffer
	{
	}
}

namespace Engine.Editor
{
	/// <summary>
	/// A float curve: a sorted map from frame to keyframe (std.TrackMapTree), the timeline flag at
	/// +32 and the panel height at +36.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public struct FloatCurveNative
	{
		[StructLayout(LayoutKind.Explicit, Size = 24)]
		public struct KeyframeWithFrame
		{
			[FieldOffset(16)] public float m_frame;
			[FieldOffset(20)] public int m_id;
		}
	}

	/// <summary>
	/// A vector curve, laid out as FloatCurveNative over std.CurveMapTree.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public struct CurveMap
	{
		[StructLayout(LayoutKind.Explicit, Size = 60)]
		public struct KeyframeWithFrame
		{
			[FieldOffset(52)] public float m_frame;
			[FieldOffset(56)] public int m_id;
		}
	}

	/// <summary>
	/// A colour curve, laid out as FloatCurveNative over std.ChannelMapTree.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public struct ChannelMap
	{
		[StructLayout(LayoutKind.Explicit, Size = 72)]
		public struct KeyframeWithFrame
		{
			[FieldOffset(64)] public float m_frame;
			[FieldOffset(68)] public int m_id;
		}
	}

	/// <summary>
	/// A texture: the pattern vector (std.TextureBase) and the repeat flag at +24.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct Texture
	{
	}
}

namespace Engine.Resources
{
	/// <summary>
	/// One effect node; Module1 reads and writes every field at its byte offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 2056)]
	public struct IdeNode
	{
	}

	/// <summary>
	/// The child-node vector at IdeNode+2032 (std.NodeVector).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct NodeList
	{
	}
}

namespace CrtImplementationDetails
{
	/// <summary>
	/// Marks this module, so that Module1 can find its handle.
	/// </summary>
	internal class ThisModule
	{
	}
}
