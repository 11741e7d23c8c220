/*
 * Exercises the managed ResIdeNode, curve and texture wrappers and the string-keyed CurveTable.
 * Setting a curve or texture property stores a copy in the node, so later edits of the given
 * object do not reach it; reading returns one cached instance whose keys come back sorted by
 * frame, with duplicate frames collapsed. The tests also check defaults and scalar round trips,
 * Remove and count with their bounds, and that a node serializes through both SOAP and binary
 * formatters with its keyframes embedded as XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using Fenvarex.Bm3.SdkAdapter;
using Xunit;

namespace Fenvarex.Bm3.SdkAdapter.Tests
{
	public class ResIdeNodeTests
	{
		/// <summary>
		/// Builds a float key with only its frame and type set.
		/// </summary>
		private static KeyframeFloat FloatKey(float frame, KeyframeTypeConst type)
		{
			KeyframeFloat key = new KeyframeFloat();
			key.Frame = frame;
			key.KeyframeType = type;
			return key;
		}

		[Fact]
		public void ScalarEnumAndBoolParametersAreWrittenToTheNode()
		{
			using (ResIdeNode node = new ResIdeNode())
			{
				// A new node has an empty name, zero colour alpha and a zero initial translation.
				Assert.Equal("", node.Basic_Meta_Name);
				Assert.Equal(0f, node.Basic_Meta_NodeColor.A);
				Assert.Equal(0f, node.Translate_Value_Initial.X);
				node.Basic_Basic_Life = 120;
				node.Basic_Basic_SortPriority = 2.5f;
				node.Basic_Meta_NodeType = NodeTypeConst.EmitterParticle;
				node.Basic_Basic_EmitterType = EmitterTypeConst.Stripe;
				node.Basic_Meta_Display = true;
				Assert.Equal(120, node.Basic_Basic_Life);
				Assert.Equal(2.5f, node.Basic_Basic_SortPriority);
				Assert.Equal(NodeTypeConst.EmitterParticle, node.Basic_Meta_NodeType);
				Assert.Equal(EmitterTypeConst.Stripe, node.Basic_Basic_EmitterType);
				Assert.True(node.Basic_Meta_Display);
				// Enable was never set, so it keeps its default of false.
				Assert.False(node.Basic_Meta_Enable);
			}
		}

		[Fact]
		public void AFloatCurveParameterIsCopiedIntoTheNodeAndCachedOnRead()
		{
			using (ResIdeNode node = new ResIdeNode())
			using (CurveFloat curve = new CurveFloat())
			{
				// The keys are given out of order (30, 0, 10) and read back sorted as 0, 10, 30.
				curve.KeyFrameArray = new[] { FloatKey(30f, KeyframeTypeConst.Spline), FloatKey(0f, KeyframeTypeConst.Constant), FloatKey(10f, KeyframeTypeConst.Linear) };
				curve.TimelinePanelHeight = 80;
				node.Generate_Timing_Timing = curve;
				// Later edits of the given curve do not reach the node, which holds its own copy.
				curve.Remove(0);

				CurveFloat read = node.Generate_Timing_Timing;
				Assert.NotSame(curve, read);
				// Repeated reads return the same cached instance, while it differs from the curve
				// that was set.
				Assert.Same(read, node.Generate_Timing_Timing);
				KeyframeFloat[] keys = read.KeyFrameArray;
				Assert.Equal(new[] { 0f, 10f, 30f }, keys.Select(k => k.Frame));
				Assert.Equal(new[] { KeyframeTypeConst.Constant, KeyframeTypeConst.Linear, KeyframeTypeConst.Spline }, keys.Select(k => k.KeyframeType).ToArray());
				Assert.Equal(80, read.TimelinePanelHeight);
				// Remove(0) cut the given curve to two keys while the node's copy kept all three.
				Assert.Equal(2, curve.KeyframeCount);
			}
		}

		[Fact]
		public void VectorAndColourCurveParametersKeepTheirKeys()
		{
			using (ResIdeNode node = new ResIdeNode())
			{
				CurveVector3d translate = new CurveVector3d();
				KeyframeVector3d v3 = new KeyframeVector3d();
				v3.Frame = 5f;
				v3.SlopeR = 0.5f;
				translate.KeyFrameArray = new[] { v3 };
				node.Translate_Value_Curve = translate;
				Assert.Equal(0.5f, node.Translate_Value_Curve.KeyFrameArray.Single().SlopeR);

				CurveVector2d size = new CurveVector2d();
				KeyframeVector2d v2 = new KeyframeVector2d();
				v2.Frame = 7f;
				// Two keys at frame 7 collapse into one.
				size.KeyFrameArray = new[] { v2, v2 };
				node.Deformation_Size_Curve = size;
				Assert.Equal(7f, node.Deformation_Size_Curve.KeyFrameArray.Single().Frame);
				// A set after a read replaces what the next read shows.
				KeyframeVector2d later = new KeyframeVector2d();
				later.Frame = 3f;
				size.KeyFrameArray = new[] { later };
				node.Deformation_Size_Curve = size;
				Assert.Equal(3f, node.Deformation_Size_Curve.KeyFrameArray.Single().Frame);

				CurveColorRgb color = new CurveColorRgb();
				KeyframeColorRgb rgb = new KeyframeColorRgb();
				rgb.Frame = 9f;
				rgb.KeyframeType = KeyframeTypeConst.BreakSpline;
				color.KeyFrameArray = new[] { rgb };
				node.Color_Center_Curve = color;
				Assert.Equal(KeyframeTypeConst.BreakSpline, node.Color_Center_Curve.KeyFrameArray.Single().KeyframeType);

				CurveColorRgba rgba = new CurveColorRgba();
				KeyframeColorRgba first = new KeyframeColorRgba();
				KeyframeColorRgba second = new KeyframeColorRgba();
				first.Frame = 4f;
				second.Frame = 2f;
				rgba.KeyFrameArray = new[] { first, second };
				// This curve is never stored in a node; the unsorted frames 4 and 2 still read
				// back sorted.
				Assert.Equal(new[] { 2f, 4f }, rgba.KeyFrameArray.Select(k => k.Frame));
			}
		}

		[Fact]
		public void CurveRemoveCountAndTimelineSettings()
		{
			using (CurveFloat curve = new CurveFloat())
			{
				curve.KeyFrameArray = new[] { FloatKey(0f, KeyframeTypeConst.Linear), FloatKey(1f, KeyframeTypeConst.Linear), FloatKey(2f, KeyframeTypeConst.Linear) };
				// Removing index 1 of frames 0, 1, 2 leaves 0 and 2; index 2 then equals the count
				// and is refused.
				curve.Remove(1);
				Assert.Equal(2, curve.KeyframeCount);
				Assert.Equal(new[] { 0f, 2f }, curve.KeyFrameArray.Select(k => k.Frame));
				Assert.Throws<InvalidOperationException>(() => curve.Remove(2));
				curve.TimelineIsExpanded = true;
				curve.TimelinePanelHeight = 144;
				Assert.True(curve.TimelineIsExpanded);
				Assert.Equal(144, curve.TimelinePanelHeight);
			}
		}

		[Fact]
		public void TexturePatternsAreCopiedIntoTheNode()
		{
			using (ResIdeNode node = new ResIdeNode())
			using (Texture texture = new Texture())
			{
				// The node takes a copy of these three patterns, so removing one from texture
				// afterwards leaves the node with three.
				texture.TexturePatternArray = new[] { new TexturePattern(1, 0f, 0f, 0.5f, 0.5f), new TexturePattern(2, 0.5f, 0f, 0.5f, 0.5f), new TexturePattern(3, 0f, 0.5f, 0.5f, 0.5f) };
				texture.IsRepeatPattern = true;
				node.Texture_Layer1_Pattern = texture;
				texture.RemovePattern(0);
				Assert.Equal(2, texture.PatternCount);

				Texture read = node.Texture_Layer1_Pattern;
				Assert.Equal(3, read.PatternCount);
				Assert.True(read.IsRepeatPattern);
				Assert.Equal(new[] { 1, 2, 3 }, read.TexturePatternArray.Select(p => p.FrameCount));
				// The second pattern was built with 0.5 as its second argument, which reads back
				// as Left.
				Assert.Equal(0.5f, read.TexturePatternArray[1].Left);
				// The copy holds three patterns, so index 3 is past the end.
				Assert.Throws<InvalidOperationException>(() => read.RemovePattern(3));

				// Setting the property again replaces the node's patterns entirely, leaving only
				// the single pattern with 9 frames.
				texture.TexturePatternArray = new[] { new TexturePattern(9, 0f, 0f, 1f, 1f) };
				node.Texture_Layer1_Pattern = texture;
				Assert.Equal(new[] { 9 }, node.Texture_Layer1_Pattern.TexturePatternArray.Select(p => p.FrameCount));
			}
		}

		[Fact]
		public void ANodeIsSavedWithSoapAndBinaryFormatters()
		{
			using (ResIdeNode node = new ResIdeNode())
			{
				CurveFloat curve = new CurveFloat();
				KeyframeFloat key = FloatKey(12f, KeyframeTypeConst.Spline);
				key.ValueImpl = 0.25f;
				curve.KeyFrameArray = new[] { key };
				node.Generate_Timing_Timing = curve;
				CurveVector3d translate = new CurveVector3d();
				KeyframeVector3d move = new KeyframeVector3d();
				move.Value = new Fenvarex.Dnml.vector3d(1f, 2f, 3f, 1f);
				translate.KeyFrameArray = new[] { move };
				node.Translate_Value_Curve = translate;
				Texture texture = new Texture();
				texture.TexturePatternArray = new[] { new TexturePattern(4, 0f, 0f, 1f, 1f) };
				node.Texture_Layer1_Pattern = texture;

				// The SOAP output is searched as UTF-8 text. Detail_Basic_StripeType is never set,
				// so its presence shows that unset properties are written too.
				MemoryStream soap = new MemoryStream();
				new SoapFormatter().Serialize(soap, node);
				string text = Encoding.UTF8.GetString(soap.ToArray());
				Assert.Contains("Generate_Timing_Timing", text);
				Assert.Contains("Texture_Layer1_Pattern", text);
				Assert.Contains("Detail_Basic_StripeType", text);

				MemoryStream binary = new MemoryStream();
				new BinaryFormatter().Serialize(binary, node);
				// The binary stream is decoded as UTF-8 only so that the embedded strings can be
				// searched for.
				string bytes = Encoding.UTF8.GetString(binary.ToArray());
				Assert.Contains("Basic_Meta_Name", bytes);
				// The keyframes travel as XML inside the curve's entry.
				Assert.Contains("KeyframeType=\"Spline\"", bytes);
				// Frame 12, value 0.25 and the Z component 3 of the vector key must appear in that
				// XML.
				Assert.Contains("Frame=\"12\"", bytes);
				Assert.Contains("Value=\"0.25\"", bytes);
				Assert.Contains("<Z>3</Z>", bytes);
			}
		}

		[Fact]
		public void CurveTableFindsReplacesAndEnumeratesInKeyOrder()
		{
			// The table maps strings to ints; find returns an iterator equal to end when the key
			// is absent.
			cliext.CurveTable table = new cliext.CurveTable();
			cliext.TreeIterator end = table.end();
			Assert.False(table.find("Rotate").op_Inequality(ref end));
			table["Translate"] = 1;
			table["Rotate"] = 2;
			table["Scale"] = 3;
			// A second assignment to Rotate replaces its value, so find reads 4 back and the table
			// still holds three entries.
			table["Rotate"] = 4;
			cliext.TreeIterator found = table.find("Rotate");
			Assert.True(found.op_Inequality(ref end));
			Assert.Equal(4, cliext.TreeIterator.op_MemberSelection(ref found).second);
			Assert.False(table.find("Size").op_Inequality(ref end));
			// Enumeration follows key order, not insertion order.
			Assert.Equal(new[] { "Rotate", "Scale", "Translate" }, table.Select(pair => pair.Key));
			// After Dispose, enumerating the table yields nothing.
			table.Dispose();
			Assert.Empty(table);
		}
	}
}
