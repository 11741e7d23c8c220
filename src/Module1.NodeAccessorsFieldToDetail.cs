/*
 * Reads and writes the fields of an Engine.Resources.IdeNode by adding fixed byte offsets to the
 * raw instance pointer, so every offset must match the native layout exactly, and no accessor
 * checks for null. Int-backed enums, floats and one-byte flags are read and stored in place.
 * Vectors and colours are handed out as interior pointers that callers write through. Curves,
 * channel maps, string buffers and the texture handle are written by copy helpers that assign a
 * base tree, list or string and then copy a few trailing bytes. Destroy helpers reset a member and
 * free it only when bit 0 of flags is set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Microsoft.VisualC;
using System.Runtime.CompilerServices;

internal partial class Module1
{
    /// <summary>
    /// Returns an interior pointer, not a copy: writes through it change the node directly, and it
    /// is valid only while the node's memory is. The next field starts at 920, 40 bytes on, which
    /// is exactly where CopyCurveMap's last copied int ends (36 + 4).
    /// </summary>
    internal static unsafe Engine.Editor.CurveMap* GetCollisionPositionCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.CurveMap*)((byte*)instance + 880);
    }

    /// <summary>
    /// Assigns through CopyCurveMap rather than a byte copy, so the destination's tree is handled
    /// by AssignCurveMapTree. Both pointers must point at live curve maps.
    /// </summary>
    internal static unsafe void SetCollisionPositionCurve(Engine.Resources.IdeNode* instance, Engine.Editor.CurveMap* value)
    {
        CopyCurveMap((Engine.Editor.CurveMap*)((byte*)instance + 880), value);
    }

    /// <summary>
    /// The stored int is cast straight to the enum with no range check, so whatever int sits at 920
    /// comes back, even one with no named member.
    /// </summary>
    internal static unsafe Engine.FieldCollisionSlopeTypeConst GetCollisionSlopeType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.FieldCollisionSlopeTypeConst)(*(int*)((byte*)instance + 920));
    }

    /// <summary>
    /// Stores the enum's underlying int unchanged; nothing here limits which values are accepted.
    /// </summary>
    internal static unsafe void SetCollisionSlopeType(Engine.Resources.IdeNode* instance, Engine.FieldCollisionSlopeTypeConst value)
    {
        *(int*)((byte*)instance + 920) = (int)value;
    }

    /// <summary>
    /// Callers change this vector by writing through the returned pointer. It spans the 16 bytes
    /// from 924 up to the slope curve at 940.
    /// </summary>
    internal static unsafe MathLib.vector3d* GetCollisionSlopeVector(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 924);
    }

    internal static unsafe Engine.Editor.CurveMap* GetCollisionSlopeCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.CurveMap*)((byte*)instance + 940);
    }

    /// <summary>
    /// Same copy path as the collision position curve, applied to the 40-byte member at 940 that
    /// ends where the reflection vector begins at 980.
    /// </summary>
    internal static unsafe void SetCollisionSlopeCurve(Engine.Resources.IdeNode* instance, Engine.Editor.CurveMap* value)
    {
        CopyCurveMap((Engine.Editor.CurveMap*)((byte*)instance + 940), value);
    }

    /// <summary>
    /// The 16 bytes from 980 up to the magnitude type at 996 hold this vector.
    /// </summary>
    internal static unsafe MathLib.vector3d* GetReflectionVector(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 980);
    }

    /// <summary>
    /// The magnitude group is contiguous: this enum at 996, a constant float at 1000, a float curve
    /// at 1004 and a damp float at 1044.
    /// </summary>
    internal static unsafe Engine.FieldMagnitudeTypeConst GetMagnitudeType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.FieldMagnitudeTypeConst)(*(int*)((byte*)instance + 996));
    }

    internal static unsafe void SetMagnitudeType(Engine.Resources.IdeNode* instance, Engine.FieldMagnitudeTypeConst value)
    {
        *(int*)((byte*)instance + 996) = (int)value;
    }

    /// <summary>
    /// Read in place as a 4-byte float at 1000; no conversion or clamping is applied.
    /// </summary>
    internal static unsafe float GetMagnitudeValue(Engine.Resources.IdeNode* instance)
    {
        return *(float*)((byte*)instance + 1000);
    }

    internal static unsafe void SetMagnitudeValue(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1000) = value;
    }

    /// <summary>
    /// The float curve occupies 40 bytes (1004 to 1044). CopyFloatCurve writes up to byte 39 of it,
    /// so a copy never spills into the damp value at 1044.
    /// </summary>
    internal static unsafe Engine.Editor.FloatCurveNative* GetMagnitudeCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.FloatCurveNative*)((byte*)instance + 1004);
    }

    /// <summary>
    /// CopyFloatCurve assigns the track tree before the two trailing fields, so if the tree
    /// assignment throws, the byte at 32 and int at 36 keep their old values.
    /// </summary>
    internal static unsafe void SetMagnitudeCurve(Engine.Resources.IdeNode* instance, Engine.Editor.FloatCurveNative* value)
    {
        CopyFloatCurve((Engine.Editor.FloatCurveNative*)((byte*)instance + 1004), value);
    }

    internal static unsafe float GetMagnitudeDamp(Engine.Resources.IdeNode* instance)
    {
        return *(float*)((byte*)instance + 1044);
    }

    /// <summary>
    /// Stores the raw float; any value, including negative or NaN, is written as given.
    /// </summary>
    internal static unsafe void SetMagnitudeDamp(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1044) = value;
    }

    /// <summary>
    /// The area group repeats the magnitude layout: enum at 1048, float at 1052 and float curve at
    /// 1056, ending at 1096 where the direction type begins.
    /// </summary>
    internal static unsafe Engine.FieldAreaTypeConst GetAreaType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.FieldAreaTypeConst)(*(int*)((byte*)instance + 1048));
    }

    internal static unsafe void SetAreaType(Engine.Resources.IdeNode* instance, Engine.FieldAreaTypeConst value)
    {
        *(int*)((byte*)instance + 1048) = (int)value;
    }

    internal static unsafe float GetAreaValue(Engine.Resources.IdeNode* instance)
    {
        return *(float*)((byte*)instance + 1052);
    }

    internal static unsafe void SetAreaValue(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1052) = value;
    }

    internal static unsafe Engine.Editor.FloatCurveNative* GetAreaCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.FloatCurveNative*)((byte*)instance + 1056);
    }

    /// <summary>
    /// Copies a whole float curve into the 40 bytes at 1056, using the same
    /// tree-then-trailing-fields order as the magnitude curve.
    /// </summary>
    internal static unsafe void SetAreaCurve(Engine.Resources.IdeNode* instance, Engine.Editor.FloatCurveNative* value)
    {
        CopyFloatCurve((Engine.Editor.FloatCurveNative*)((byte*)instance + 1056), value);
    }

    /// <summary>
    /// The direction group follows the same shape with a vector in place of a float: enum at 1096,
    /// vector at 1100, curve map at 1116 ending at 1156.
    /// </summary>
    internal static unsafe Engine.FieldDirectionTypeConst GetDirectionType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.FieldDirectionTypeConst)(*(int*)((byte*)instance + 1096));
    }

    internal static unsafe void SetDirectionType(Engine.Resources.IdeNode* instance, Engine.FieldDirectionTypeConst value)
    {
        *(int*)((byte*)instance + 1096) = (int)value;
    }

    internal static unsafe MathLib.vector3d* GetDirectionVector(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1100);
    }

    internal static unsafe Engine.Editor.CurveMap* GetDirectionCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.CurveMap*)((byte*)instance + 1116);
    }

    internal static unsafe void SetDirectionCurve(Engine.Resources.IdeNode* instance, Engine.Editor.CurveMap* value)
    {
        CopyCurveMap((Engine.Editor.CurveMap*)((byte*)instance + 1116), value);
    }

    /// <summary>
    /// The position group is laid out like the direction group: enum at 1156, vector at 1160, and
    /// the centre position curve at 1176 running to 1216.
    /// </summary>
    internal static unsafe Engine.FieldPositionTypeConst GetPositionType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.FieldPositionTypeConst)(*(int*)((byte*)instance + 1156));
    }

    internal static unsafe void SetPositionType(Engine.Resources.IdeNode* instance, Engine.FieldPositionTypeConst value)
    {
        *(int*)((byte*)instance + 1156) = (int)value;
    }

    internal static unsafe MathLib.vector3d* GetPositionVector(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1160);
    }

    internal static unsafe Engine.Editor.CurveMap* GetCenterPositionCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.CurveMap*)((byte*)instance + 1176);
    }

    internal static unsafe void SetCenterPositionCurve(Engine.Resources.IdeNode* instance, Engine.Editor.CurveMap* value)
    {
        CopyCurveMap((Engine.Editor.CurveMap*)((byte*)instance + 1176), value);
    }

    /// <summary>
    /// Influence type (int at 1216) and noise (float at 1220) are the last two fields before the
    /// colour settings begin at 1224.
    /// </summary>
    internal static unsafe Engine.FieldInfluenceTypeConst GetInfluenceType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.FieldInfluenceTypeConst)(*(int*)((byte*)instance + 1216));
    }

    internal static unsafe void SetInfluenceType(Engine.Resources.IdeNode* instance, Engine.FieldInfluenceTypeConst value)
    {
        *(int*)((byte*)instance + 1216) = (int)value;
    }

    internal static unsafe float GetNoise(Engine.Resources.IdeNode* instance)
    {
        return *(float*)((byte*)instance + 1220);
    }

    internal static unsafe void SetNoise(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1220) = value;
    }

    /// <summary>
    /// Colour settings start here: the enum at 1224, a one-byte flag at 1228, then Color4 values
    /// and channel maps from 1232 onwards.
    /// </summary>
    internal static unsafe Engine.ColorTypeConst GetColorType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.ColorTypeConst)(*(int*)((byte*)instance + 1224));
    }

    internal static unsafe void SetColorType(Engine.Resources.IdeNode* instance, Engine.ColorTypeConst value)
    {
        *(int*)((byte*)instance + 1224) = (int)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetColorFlat(Engine.Resources.IdeNode* instance)
    {
        // Any nonzero byte reads as true, not only 1; U1 marshalling keeps the returned bool a
        // single byte across the interop boundary.
        return *(byte*)((byte*)instance + 1228) != 0;
    }

    /// <summary>
    /// Writes exactly one byte, so bytes 1229 to 1231 before the Color4 at 1232 are left untouched.
    /// </summary>
    internal static unsafe void SetColorFlat(Engine.Resources.IdeNode* instance, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(bool*)((byte*)instance + 1228) = value;
    }

    /// <summary>
    /// The centre colour value and its range at 1248 are 16 bytes apart, and the centre colour
    /// curve follows at 1264.
    /// </summary>
    internal static unsafe MathLib.Color4* GetCenterColorValue(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1232);
    }

    internal static unsafe MathLib.Color4* GetCenterColorRange(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1248);
    }

    /// <summary>
    /// This channel map spans 40 bytes (1264 to 1304), matching the 40 bytes CopyChannelMap writes.
    /// </summary>
    internal static unsafe Engine.Editor.ChannelMap* GetCenterColorCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.ChannelMap*)((byte*)instance + 1264);
    }

    internal static unsafe void SetCenterColorCurve(Engine.Resources.IdeNode* instance, Engine.Editor.ChannelMap* value)
    {
        CopyChannelMap((Engine.Editor.ChannelMap*)((byte*)instance + 1264), value);
    }

    /// <summary>
    /// Each corner group is two Color4 values followed by a channel map: A and B with the left-top
    /// curve, C and D with right-top, E and F with left-bottom, G and H with right-bottom. Each
    /// group is 72 bytes wide, for example 1304 + 16 + 16 + 40 = 1376.
    /// </summary>
    internal static unsafe MathLib.Color4* GetColorA(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1304);
    }

    internal static unsafe MathLib.Color4* GetColorB(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1320);
    }

    internal static unsafe Engine.Editor.ChannelMap* GetLeftTopColorCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.ChannelMap*)((byte*)instance + 1336);
    }

    internal static unsafe void SetLeftTopColorCurve(Engine.Resources.IdeNode* instance, Engine.Editor.ChannelMap* value)
    {
        // Goes through CopyChannelMap, so the channel tree is assigned by AssignChannelMapTree and
        // then the byte at 32 and int at 36 are copied.
        CopyChannelMap((Engine.Editor.ChannelMap*)((byte*)instance + 1336), value);
    }

    internal static unsafe MathLib.Color4* GetColorC(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1376);
    }

    internal static unsafe MathLib.Color4* GetColorD(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1392);
    }

    internal static unsafe Engine.Editor.ChannelMap* GetRightTopColorCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.ChannelMap*)((byte*)instance + 1408);
    }

    internal static unsafe void SetRightTopColorCurve(Engine.Resources.IdeNode* instance, Engine.Editor.ChannelMap* value)
    {
        // Same copy path as the other corner curves, targeting the map at 1408 that ends where
        // colour E starts at 1448.
        CopyChannelMap((Engine.Editor.ChannelMap*)((byte*)instance + 1408), value);
    }

    internal static unsafe MathLib.Color4* GetColorE(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1448);
    }

    internal static unsafe MathLib.Color4* GetColorF(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1464);
    }

    internal static unsafe Engine.Editor.ChannelMap* GetLeftBottomColorCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.ChannelMap*)((byte*)instance + 1480);
    }

    internal static unsafe void SetLeftBottomColorCurve(Engine.Resources.IdeNode* instance, Engine.Editor.ChannelMap* value)
    {
        CopyChannelMap((Engine.Editor.ChannelMap*)((byte*)instance + 1480), value);
    }

    internal static unsafe MathLib.Color4* GetColorG(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1520);
    }

    internal static unsafe MathLib.Color4* GetColorH(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.Color4*)((byte*)instance + 1536);
    }

    internal static unsafe Engine.Editor.ChannelMap* GetRightBottomColorCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.ChannelMap*)((byte*)instance + 1552);
    }

    internal static unsafe void SetRightBottomColorCurve(Engine.Resources.IdeNode* instance, Engine.Editor.ChannelMap* value)
    {
        // The last corner curve ends at 1592, where the blend settings begin.
        CopyChannelMap((Engine.Editor.ChannelMap*)((byte*)instance + 1552), value);
    }

    /// <summary>
    /// The blend group: type at 1592, alpha type at 1596, amount float at 1600 and a float curve at
    /// 1604 ending at 1644.
    /// </summary>
    internal static unsafe Engine.BlendTypeConst GetBlendType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.BlendTypeConst)(*(int*)((byte*)instance + 1592));
    }

    internal static unsafe void SetBlendType(Engine.Resources.IdeNode* instance, Engine.BlendTypeConst value)
    {
        *(int*)((byte*)instance + 1592) = (int)value;
    }

    internal static unsafe Engine.BlendAlphaTypeConst GetBlendAlphaType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.BlendAlphaTypeConst)(*(int*)((byte*)instance + 1596));
    }

    internal static unsafe void SetBlendAlphaType(Engine.Resources.IdeNode* instance, Engine.BlendAlphaTypeConst value)
    {
        *(int*)((byte*)instance + 1596) = (int)value;
    }

    internal static unsafe float GetBlendAmount(Engine.Resources.IdeNode* instance)
    {
        return *(float*)((byte*)instance + 1600);
    }

    internal static unsafe void SetBlendAmount(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1600) = value;
    }

    internal static unsafe Engine.Editor.FloatCurveNative* GetBlendCurve(Engine.Resources.IdeNode* instance)
    {
        return (Engine.Editor.FloatCurveNative*)((byte*)instance + 1604);
    }

    internal static unsafe void SetBlendCurve(Engine.Resources.IdeNode* instance, Engine.Editor.FloatCurveNative* value)
    {
        // The float curve at 1604 receives the source's tree, then its byte at 32 and int at 36.
        CopyFloatCurve((Engine.Editor.FloatCurveNative*)((byte*)instance + 1604), value);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetEnableLight(Engine.Resources.IdeNode* instance)
    {
        // As with the other flags, any nonzero byte counts as enabled.
        return *(byte*)((byte*)instance + 1644) != 0;
    }

    internal static unsafe void SetEnableLight(Engine.Resources.IdeNode* instance, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(bool*)((byte*)instance + 1644) = value;
    }

    /// <summary>
    /// Int enum at 1648, placed right after the one-byte light flag at 1644.
    /// </summary>
    internal static unsafe Engine.NormalTypeConst GetNormalType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.NormalTypeConst)(*(int*)((byte*)instance + 1648));
    }

    internal static unsafe void SetNormalType(Engine.Resources.IdeNode* instance, Engine.NormalTypeConst value)
    {
        *(int*)((byte*)instance + 1648) = (int)value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetCulling(Engine.Resources.IdeNode* instance)
    {
        // Culling and depth write occupy adjacent bytes 1652 and 1653. Each setter writes only its
        // own byte, so setting one never changes the other.
        return *(byte*)((byte*)instance + 1652) != 0;
    }

    internal static unsafe void SetCulling(Engine.Resources.IdeNode* instance, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(bool*)((byte*)instance + 1652) = value;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetDepthWrite(Engine.Resources.IdeNode* instance)
    {
        return *(byte*)((byte*)instance + 1653) != 0;
    }

    internal static unsafe void SetDepthWrite(Engine.Resources.IdeNode* instance, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        *(bool*)((byte*)instance + 1653) = value;
    }

    internal static unsafe Engine.DepthTestTypeConst GetDepthTestType(Engine.Resources.IdeNode* instance)
    {
        // The depth test type is read as an int at 1656, the first 4-byte field after the two flag
        // bytes.
        return (Engine.DepthTestTypeConst)(*(int*)((byte*)instance + 1656));
    }

    internal static unsafe void SetDepthTestType(Engine.Resources.IdeNode* instance, Engine.DepthTestTypeConst value)
    {
        *(int*)((byte*)instance + 1656) = (int)value;
    }

    /// <summary>
    /// Item buffers here are 28 bytes apart (1660 to 1688), and the pointer is into the node
    /// itself.
    /// </summary>
    internal static unsafe Engine.ItemBuffer* GetTextureDummy(Engine.Resources.IdeNode* instance)
    {
        return (Engine.ItemBuffer*)((byte*)instance + 1660);
    }

    internal static unsafe void SetTextureDummy(Engine.Resources.IdeNode* instance, Engine.ItemBuffer* value)
    {
        // Goes through CopyItemBuffer, which leaves the assignment to AssignNativeString instead
        // of copying the buffer's bytes.
        CopyItemBuffer((Engine.ItemBuffer*)((byte*)instance + 1660), value);
    }

    /// <summary>
    /// The picture name buffer runs from 1688 to 1716, where the texture sampling fields start.
    /// </summary>
    internal static unsafe Engine.ItemBuffer* GetPictureName(Engine.Resources.IdeNode* instance)
    {
        return (Engine.ItemBuffer*)((byte*)instance + 1688);
    }

    internal static unsafe void SetPictureName(Engine.Resources.IdeNode* instance, Engine.ItemBuffer* value)
    {
        CopyItemBuffer((Engine.ItemBuffer*)((byte*)instance + 1688), value);
    }

    internal static unsafe Engine.TextureAddressTypeConst GetTextureAddressType(Engine.Resources.IdeNode* instance)
    {
        // Texture sampling fields follow one another in 4-byte steps: address at 1716, filter at
        // 1720, animation type at 1724, speed at 1728 and crop type at 1732.
        return (Engine.TextureAddressTypeConst)(*(int*)((byte*)instance + 1716));
    }

    internal static unsafe void SetTextureAddressType(Engine.Resources.IdeNode* instance, Engine.TextureAddressTypeConst value)
    {
        *(int*)((byte*)instance + 1716) = (int)value;
    }

    internal static unsafe Engine.TextureFilterTypeConst GetTextureFilterType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.TextureFilterTypeConst)(*(int*)((byte*)instance + 1720));
    }

    internal static unsafe void SetTextureFilterType(Engine.Resources.IdeNode* instance, Engine.TextureFilterTypeConst value)
    {
        *(int*)((byte*)instance + 1720) = (int)value;
    }

    internal static unsafe Engine.TextureAnimationTypeConst GetTextureAnimationType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.TextureAnimationTypeConst)(*(int*)((byte*)instance + 1724));
    }

    internal static unsafe void SetTextureAnimationType(Engine.Resources.IdeNode* instance, Engine.TextureAnimationTypeConst value)
    {
        *(int*)((byte*)instance + 1724) = (int)value;
    }

    internal static unsafe int GetTextureAnimationSpeed(Engine.Resources.IdeNode* instance)
    {
        // A plain int, unlike the neighbouring enum fields; no range is enforced on read or write.
        return *(int*)((byte*)instance + 1728);
    }

    internal static unsafe void SetTextureAnimationSpeed(Engine.Resources.IdeNode* instance, int value)
    {
        *(int*)((byte*)instance + 1728) = value;
    }

    internal static unsafe Engine.TextureCropAnimationTypeConst GetTextureCropAnimationType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.TextureCropAnimationTypeConst)(*(int*)((byte*)instance + 1732));
    }

    internal static unsafe void SetTextureCropAnimationType(Engine.Resources.IdeNode* instance, Engine.TextureCropAnimationTypeConst value)
    {
        *(int*)((byte*)instance + 1732) = (int)value;
    }

    internal static unsafe float GetTextureScrollU(Engine.Resources.IdeNode* instance)
    {
        // The U and V scroll floats sit at 1736 and 1740, immediately before the texture handle.
        return *(float*)((byte*)instance + 1736);
    }

    internal static unsafe void SetTextureScrollU(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1736) = value;
    }

    internal static unsafe float GetTextureScrollV(Engine.Resources.IdeNode* instance)
    {
        return *(float*)((byte*)instance + 1740);
    }

    internal static unsafe void SetTextureScrollV(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1740) = value;
    }

    internal static unsafe Engine.Editor.Texture* GetTextureHandle(Engine.Resources.IdeNode* instance)
    {
        // The texture handle spans 28 bytes, 1744 to 1772. CopyTextureHandle copies its pattern
        // list and the byte at 24.
        return (Engine.Editor.Texture*)((byte*)instance + 1744);
    }

    internal static unsafe void SetTextureHandle(Engine.Resources.IdeNode* instance, Engine.Editor.Texture* value)
    {
        // Assigns the pattern list via AssignTextureList, which reuses the target's existing
        // storage where the source count allows.
        CopyTextureHandle((Engine.Editor.Texture*)((byte*)instance + 1744), value);
    }

    internal static unsafe Engine.ItemBuffer* GetModelName(Engine.Resources.IdeNode* instance)
    {
        return (Engine.ItemBuffer*)((byte*)instance + 1772);
    }

    internal static unsafe void SetModelName(Engine.Resources.IdeNode* instance, Engine.ItemBuffer* value)
    {
        // The model name buffer at 1772 to 1800 is assigned the same way as the picture name.
        CopyItemBuffer((Engine.ItemBuffer*)((byte*)instance + 1772), value);
    }

    internal static unsafe float GetModelTextureScrollU(Engine.Resources.IdeNode* instance)
    {
        // Model texture scrolling uses its own pair of floats at 1800 and 1804, separate from the
        // texture scroll values at 1736 and 1740.
        return *(float*)((byte*)instance + 1800);
    }

    internal static unsafe void SetModelTextureScrollU(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1800) = value;
    }

    internal static unsafe float GetModelTextureScrollV(Engine.Resources.IdeNode* instance)
    {
        return *(float*)((byte*)instance + 1804);
    }

    internal static unsafe void SetModelTextureScrollV(Engine.Resources.IdeNode* instance, float value)
    {
        *(float*)((byte*)instance + 1804) = value;
    }

    internal static unsafe Engine.TextureAddressTypeConst GetModelTextureAddressType(Engine.Resources.IdeNode* instance)
    {
        // The model address and filter modes (1808 and 1812) are separate from the texture ones at
        // 1716 and 1720 even though they share enum types, so setting one pair leaves the other
        // unchanged.
        return (Engine.TextureAddressTypeConst)(*(int*)((byte*)instance + 1808));
    }

    internal static unsafe void SetModelTextureAddressType(Engine.Resources.IdeNode* instance, Engine.TextureAddressTypeConst value)
    {
        *(int*)((byte*)instance + 1808) = (int)value;
    }

    internal static unsafe Engine.TextureFilterTypeConst GetModelTextureFilterType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.TextureFilterTypeConst)(*(int*)((byte*)instance + 1812));
    }

    internal static unsafe void SetModelTextureFilterType(Engine.Resources.IdeNode* instance, Engine.TextureFilterTypeConst value)
    {
        *(int*)((byte*)instance + 1812) = (int)value;
    }

    internal static unsafe Engine.TransformTypeConst GetTransformType(Engine.Resources.IdeNode* instance)
    {
        // Transform type at 1816 comes before the deformation centre (1820), size (1836) and size
        // curve (1852 to 1892).
        return (Engine.TransformTypeConst)(*(int*)((byte*)instance + 1816));
    }

    internal static unsafe void SetTransformType(Engine.Resources.IdeNode* instance, Engine.TransformTypeConst value)
    {
        *(int*)((byte*)instance + 1816) = (int)value;
    }

    internal static unsafe MathLib.vector3d* GetDeformationCenterPosition(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1820);
    }

    internal static unsafe MathLib.vector3d* GetDeformationSize(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1836);
    }

    internal static unsafe Engine.Editor.CurveMap* GetDeformationSizeCurve(Engine.Resources.IdeNode* instance)
    {
        // The deformation size curve is the last curve map in the node; its 40 bytes end where
        // vector A starts at 1892.
        return (Engine.Editor.CurveMap*)((byte*)instance + 1852);
    }

    internal static unsafe void SetDeformationSizeCurve(Engine.Resources.IdeNode* instance, Engine.Editor.CurveMap* value)
    {
        CopyCurveMap((Engine.Editor.CurveMap*)((byte*)instance + 1852), value);
    }

    internal static unsafe MathLib.vector3d* GetVectorA(Engine.Resources.IdeNode* instance)
    {
        // Vectors A to H are eight consecutive 16-byte slots, 1892 + 8 × 16 = 2020, ending where
        // the quad type begins.
        return (MathLib.vector3d*)((byte*)instance + 1892);
    }

    internal static unsafe MathLib.vector3d* GetVectorB(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1908);
    }

    internal static unsafe MathLib.vector3d* GetVectorC(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1924);
    }

    internal static unsafe MathLib.vector3d* GetVectorD(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1940);
    }

    internal static unsafe MathLib.vector3d* GetVectorE(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1956);
    }

    internal static unsafe MathLib.vector3d* GetVectorF(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1972);
    }

    internal static unsafe MathLib.vector3d* GetVectorG(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 1988);
    }

    internal static unsafe MathLib.vector3d* GetVectorH(Engine.Resources.IdeNode* instance)
    {
        return (MathLib.vector3d*)((byte*)instance + 2004);
    }

    internal static unsafe Engine.QuadTypeConst GetQuadType(Engine.Resources.IdeNode* instance)
    {
        // Quad, model and stripe types are three consecutive ints at 2020, 2024 and 2028.
        return (Engine.QuadTypeConst)(*(int*)((byte*)instance + 2020));
    }

    internal static unsafe void SetQuadType(Engine.Resources.IdeNode* instance, Engine.QuadTypeConst value)
    {
        *(int*)((byte*)instance + 2020) = (int)value;
    }

    internal static unsafe Engine.ModelTypeConst GetModelType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.ModelTypeConst)(*(int*)((byte*)instance + 2024));
    }

    internal static unsafe void SetModelType(Engine.Resources.IdeNode* instance, Engine.ModelTypeConst value)
    {
        *(int*)((byte*)instance + 2024) = (int)value;
    }

    internal static unsafe Engine.StripeTypeConst GetStripeType(Engine.Resources.IdeNode* instance)
    {
        return (Engine.StripeTypeConst)(*(int*)((byte*)instance + 2028));
    }

    internal static unsafe void SetStripeType(Engine.Resources.IdeNode* instance, Engine.StripeTypeConst value)
    {
        *(int*)((byte*)instance + 2028) = (int)value;
    }

    internal static unsafe Engine.Resources.NodeList* GetResourceRecord(Engine.Resources.IdeNode* instance)
    {
        // The resource record at 2032 is the highest offset used by these accessors. It is set up
        // and released by InitResourceRecord and ReleaseResourceRecord, not by a setter.
        return (Engine.Resources.NodeList*)((byte*)instance + 2032);
    }

    internal static unsafe Engine.ItemBuffer* CopyItemBuffer(Engine.ItemBuffer* target, Engine.ItemBuffer* source)
    {
        // The item buffer is reinterpreted as a NativeString, so it must begin with one; the
        // target is returned so calls chain like an assignment operator.
        AssignNativeString((std.NativeString*)target, (std.NativeString*)source);
        return target;
    }

    internal static unsafe Engine.Editor.FloatCurveNative* CopyFloatCurve(Engine.Editor.FloatCurveNative* target, Engine.Editor.FloatCurveNative* source)
    {
        // If this tree assignment throws, the two trailing fields below are not yet copied, so the
        // target keeps its old values for them. Bytes 33 to 35 are never copied.
        CopyTrackMapBase((std.TrackMapBase*)target, (std.TrackMapBase*)source);
        *((byte*)target + 32) = *((byte*)source + 32);
        *(int*)((byte*)target + 36) = *(int*)((byte*)source + 36);
        return target;
    }

    /// <summary>
    /// Copies a vector curve map: tree assignment, then the byte at 32 and the int at 36, the same
    /// layout as the float curve.
    /// </summary>
    internal static unsafe Engine.Editor.CurveMap* CopyCurveMap(Engine.Editor.CurveMap* target, Engine.Editor.CurveMap* source)
    {
        // The curve map's tree comes first here too, so the trailing copy only happens once
        // AssignCurveMapTree has returned.
        CopyCurveMapBase((std.CurveMapBase*)target, (std.CurveMapBase*)source);
        *((byte*)target + 32) = *((byte*)source + 32);
        *(int*)((byte*)target + 36) = *(int*)((byte*)source + 36);
        return target;
    }

    /// <summary>
    /// Copies a colour channel map: tree assignment, then the byte at 32 and the int at 36 are copied raw.
    /// </summary>
    internal static unsafe Engine.Editor.ChannelMap* CopyChannelMap(Engine.Editor.ChannelMap* target, Engine.Editor.ChannelMap* source)
    {
        CopyChannelMapBase((std.ChannelMapBase*)target, (std.ChannelMapBase*)source);
        *((byte*)target + 32) = *((byte*)source + 32);
        *(int*)((byte*)target + 36) = *(int*)((byte*)source + 36);
        return target;
    }

    internal static unsafe Engine.Editor.Texture* CopyTextureHandle(Engine.Editor.Texture* target, Engine.Editor.Texture* source)
    {
        // The list is assigned before the byte at 24, and bytes 25 to 27 of the 28-byte member are
        // not copied.
        AssignTextureList((std.TextureBase*)target, (std.TextureBase*)source);
        *((byte*)target + 24) = *((byte*)source + 24);
        return target;
    }

    internal static unsafe std.TrackMapBase* CopyTrackMapBase(std.TrackMapBase* target, std.TrackMapBase* source)
    {
        // TrackMapBase is passed on as a TrackMapTree pointer, so the base must start with the
        // tree for the assignment to land correctly.
        AssignTrackMapTree((std.TrackMapTree*)target, (std.TrackMapTree*)source);
        return target;
    }

    internal static unsafe std.CurveMapBase* CopyCurveMapBase(std.CurveMapBase* target, std.CurveMapBase* source)
    {
        // Same reinterpretation as the track map wrapper, for curve maps.
        AssignCurveMapTree((std.CurveMapTree*)target, (std.CurveMapTree*)source);
        return target;
    }

    internal static unsafe std.ChannelMapBase* CopyChannelMapBase(std.ChannelMapBase* target, std.ChannelMapBase* source)
    {
        // Same reinterpretation, for channel maps; the target is returned unchanged.
        AssignChannelMapTree((std.ChannelMapTree*)target, (std.ChannelMapTree*)source);
        return target;
    }

    internal static unsafe void* DestroyFloatCurve(Engine.Editor.FloatCurveNative* target, uint flags)
    {
        // The tree is torn down before any free so its nodes are released while the curve's memory
        // is still valid. Only bit 0 of flags is tested; with flags 1 the returned pointer must
        // not be dereferenced.
        ResetFloatCurve(target);
        if ((flags & 1u) != 0u)
        {
            OperatorDelete((void*)target);
        }
        return (void*)target;
    }

    internal static unsafe void ResetFloatCurve(Engine.Editor.FloatCurveNative* target)
    {
        // Reset runs FloatCurveNative, then TrackMapBase, then TrackMapTree, and destroys the tree
        // in place without freeing the curve's own memory.
        ResetTrackMapBase((std.TrackMapBase*)target);
    }

    internal static unsafe void ResetTrackMapBase(std.TrackMapBase* target)
    {
        DestroyTrackMapTree((std.TrackMapTree*)target);
    }

    internal static unsafe void* DestroyCurveMap(Engine.Editor.CurveMap* target, uint flags)
    {
        // Same reset-then-optional-free order as the float curve destroy; flags 0 leaves the
        // curve's memory allocated.
        ResetCurveMap(target);
        if ((flags & 1u) != 0u)
        {
            OperatorDelete((void*)target);
        }
        return (void*)target;
    }

    internal static unsafe void ResetCurveMap(Engine.Editor.CurveMap* target)
    {
        ResetCurveMapBase((std.CurveMapBase*)target);
    }

    /// <summary>
    /// Destroys the curve tree in place through DestroyCurveMapTree.
    /// </summary>
    internal static unsafe void ResetCurveMapBase(std.CurveMapBase* target)
    {
        DestroyCurveMapTree((std.CurveMapTree*)target);
    }

    /// <summary>
    /// Bit 0 of flags decides whether the channel map's memory is freed after its tree is destroyed.
    /// </summary>
    internal static unsafe void* DestroyChannelMap(Engine.Editor.ChannelMap* target, uint flags)
    {
        ResetChannelMap(target);
        if ((flags & 1u) != 0u)
        {
            OperatorDelete((void*)target);
        }
        return (void*)target;
    }

    internal static unsafe void ResetChannelMap(Engine.Editor.ChannelMap* target)
    {
        // Reset reaches DestroyChannelMapTree through ResetChannelMapBase; the channel map's own
        // memory stays allocated.
        ResetChannelMapBase((std.ChannelMapBase*)target);
    }

    internal static unsafe void ResetChannelMapBase(std.ChannelMapBase* target)
    {
        DestroyChannelMapTree((std.ChannelMapTree*)target);
    }

    internal static unsafe string ReadNativeString(char** source)
    {
        // A null pointer gives a null string, not an empty one. Otherwise new string(char*) copies
        // UTF-16 characters up to the first zero char, so the buffer must be zero-terminated.
        if (*source == null)
        {
            return null;
        }
        return new string(*source);
    }

    internal static unsafe void* DestroyTextureHandle(Engine.Editor.Texture* target, uint flags)
    {
        // Clears the pattern list through ResetTextureHandle first, then frees the handle only
        // when bit 0 of flags is set.
        ResetTextureHandle(target);
        if ((flags & 1u) != 0u)
        {
            OperatorDelete((void*)target);
        }
        return (void*)target;
    }

    internal static unsafe void ResetTextureHandle(Engine.Editor.Texture* target)
    {
        DestroyTextureBase((std.TextureBase*)target);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringLess(string _Left, string _Right)
    {
        // String.CompareTo(string) is culture-sensitive, not ordinal, so ordering can vary with
        // the current culture. A null _Left throws NullReferenceException; a null _Right sorts
        // before any string, so the result is false. Example: "a" against "b" is negative, giving
        // true.
        return _Left.CompareTo(_Right) < 0;
    }

    internal static unsafe void ClearItemBuffer(Engine.ItemBuffer* target)
    {
        // Destroys the underlying native string in place; the buffer's own memory is not freed
        // here.
        DestroyNativeString((std.NativeString*)target);
    }

    internal static unsafe Engine.Resources.NodeList* InitResourceRecord(Engine.Resources.NodeList* target)
    {
        // Initialises the node vector in place and returns the same pointer. ReleaseResourceRecord
        // undoes it through ReleaseNodeVector on the same memory.
        InitNodeVector((std.NodeVector*)target);
        return target;
    }

    internal static unsafe void ReleaseResourceRecord(Engine.Resources.NodeList* target)
    {
        ReleaseNodeVector((std.NodeVector*)target);
    }

    internal static unsafe void* DestroyEditorNode(Engine.Resources.IdeNode* instance, uint flags)
    {
        // The whole node is reset through ResetEditorNode before the optional free, so its members
        // are torn down even when flags bit 0 is clear and the memory is kept.
        ResetEditorNode(instance);
        if ((flags & 1u) != 0u)
        {
            OperatorDelete((void*)instance);
        }
        return (void*)instance;
    }

    internal static unsafe MathLib.Color4* ResetColor4(MathLib.Color4* instance)
    {
        // All four components, alpha included, are set to 0f.
        InitColor(instance, 0f, 0f, 0f, 0f);
        return instance;
    }

    internal static unsafe MathLib.Color4* SetColor4Rgba(MathLib.Color4* instance, float red, float green, float blue, float alpha)
    {
        // Arguments are passed to InitColor in red, green, blue, alpha order.
        InitColor(instance, red, green, blue, alpha);
        return instance;
    }

    internal static unsafe std.TextureBase* AssignTextureList(std.TextureBase* target, std.TextureBase* source)
    {
        // Self-assignment returns at once; otherwise the branches below would destroy or overwrite
        // source elements while still reading them.
        if (target == source)
        {
            return target;
        }

        // The target keeps its first element at 12, one past its last at 16 and the end of its
        // storage at 20. Holding the addresses of these pointers lets each branch update them in
        // place.
        Engine.TexturePattern** targetFirst = (Engine.TexturePattern**)((byte*)target + 12);
        Engine.TexturePattern** targetLast = (Engine.TexturePattern**)((byte*)target + 16);
        Engine.TexturePattern** targetEnd = (Engine.TexturePattern**)((byte*)target + 20);
        Engine.TexturePattern* sourceFirst = *(Engine.TexturePattern**)((byte*)source + 12);
        Engine.TexturePattern* sourceLast = *(Engine.TexturePattern**)((byte*)source + 16);
        uint sourceCount = GetListCount(source);

        // An empty source empties the target through ClearTextureBase.
        if (sourceCount == 0u)
        {
            ClearTextureBase(target);
        }
        else if (sourceCount <= GetListCount(target))
        {
            // When the source fits within the target's live elements, the first sourceCount are
            // assigned over, the surplus from copiedEnd to the old last is destroyed, and last is
            // pulled back. Example: target holds 5, source 3, so 3 are assigned, 2 destroyed, and
            // last = first + 3.
            Engine.TexturePattern* copiedEnd = CopyTexturePatterns(sourceFirst, sourceLast, *targetFirst);
            DestroyTexturePatternRange(target, copiedEnd, *targetLast);
            *targetLast = *targetFirst + sourceCount;
        }
        else if (sourceCount <= GetTexturePatternCapacity(target))
        {
            // When the source fits within capacity but exceeds the live count, existing elements
            // are assigned over and the rest are constructed into raw storage after last. Example:
            // 2 live, capacity 6, source 4, so 2 are assigned, 2 constructed, and last = first +
            // 4.
            Engine.TexturePattern* sourceMiddle = sourceFirst + GetListCount(target);
            CopyTexturePatterns(sourceFirst, sourceMiddle, *targetFirst);
            *targetLast = UninitializedCopyTexturePatterns(target, sourceMiddle, sourceLast, *targetLast);
        }
        else
        {
            // When the source exceeds capacity, existing elements are destroyed and their storage
            // is returned through the member at 8, with a capacity of end - first. The null check
            // skips this for a target that never allocated.
            if (*targetFirst != null)
            {
                DestroyTexturePatternRange(target, *targetFirst, *targetLast);
                DeallocateTexturePatterns((std.ValuePointerSwapper*)((byte*)target + 8), *targetFirst, (uint)(*targetEnd - *targetFirst));
            }
            // Elements are copied only when ReserveTexturePatterns returns true; last then becomes
            // the position after the final constructed element.
            if (ReserveTexturePatterns(target, sourceCount))
            {
                *targetLast = UninitializedCopyTexturePatterns(target, sourceFirst, sourceLast, *targetFirst);
            }
        }
        return target;
    }

    internal static unsafe std.TexturePatternIterator* CreateBeginIterator(std.TextureBase* list, std.TexturePatternIterator* result)
    {
        // The begin iterator wraps the pointer at 12 and records the list as its container.
        InitTexturePatternIterator(result, *(Engine.TexturePattern**)((byte*)list + 12), (std._Container_base_aux*)list);
        return result;
    }

    internal static unsafe std.TexturePatternIterator* CreateEndIterator(std.TextureBase* list, std.TexturePatternIterator* result)
    {
        // Built like the begin iterator, but from the one-past-last pointer at 16.
        InitTexturePatternIterator(result, *(Engine.TexturePattern**)((byte*)list + 16), (std._Container_base_aux*)list);
        return result;
    }

    internal static unsafe uint GetListCount(std.TextureBase* list)
    {
        // Subtracting typed TexturePattern pointers gives an element count, not bytes: if last is
        // 3 patterns past first, the result is 3 whatever the element size. Two null pointers give
        // 0.
        return (uint)(*(Engine.TexturePattern**)((byte*)list + 16) - *(Engine.TexturePattern**)((byte*)list + 12));
    }

    internal static unsafe Engine.TexturePattern* GetIteratorPattern(std.TexturePatternIterator* iterator)
    {
        // Returns a pointer to the current pattern without advancing.
        return DereferenceTexturePatternIterator(iterator);
    }

    internal static unsafe std.TexturePatternIterator* AdvanceIterator(std.TexturePatternIterator* iterator)
    {
        // The iterator is reinterpreted as a cursor for the increment, and the same iterator is
        // returned so calls can chain.
        IncrementTexturePatternIterator((std.TexturePatternCursor*)iterator);
        return iterator;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(std.TexturePatternCursor* iterator, std.TexturePatternCursor* other)
    {
        // Defined only as the negation of IsTexturePatternIteratorEqual, so both comparisons
        // always agree.
        return !IsTexturePatternIteratorEqual(iterator, other);
    }

    internal static unsafe Engine.ItemBuffer* InitItemBuffer(Engine.ItemBuffer* target)
    {
        // Initialises a native string in place at the buffer's start and returns the buffer for
        // chaining.
        InitNativeString((std.NativeString*)target);
        return target;
    }
}
