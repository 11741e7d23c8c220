/*
 * Runs xUnit checks that the managed declarations still match what other code expects of them. The
 * first test compares struct and pointer sizes with fixed byte counts. The second reads attributes
 * on ResIdeNode properties through reflection and checks their stored arguments. The third checks
 * that each general enum member has the same number as its engine counterpart.
 */
using System.Reflection;
using Fenvarex.Bm3.General;
using Xunit;

namespace Fenvarex.Bm3.SdkAdapter.Tests
{
	public class TypesTests
	{
		[Fact]
		public unsafe void StructSizesMatchTheNativeByteArithmetic()
		{
			// sizeof on these structs needs the unsafe context; adding, reordering or widening a
			// field changes the count and fails the test.
			Assert.Equal(20, sizeof(Engine.TexturePattern));
			// A pointer is 4 bytes only in a 32-bit process, so this test holds only when run as
			// one.
			Assert.Equal(4, sizeof(Engine.Resources.IdeNode*));
			Assert.Equal(12, sizeof(Engine.KeyframeElementInfo));
			Assert.Equal(24, sizeof(Engine.Editor.FloatCurveNative.KeyframeWithFrame));
			Assert.Equal(60, sizeof(Engine.Editor.CurveMap.KeyframeWithFrame));
			Assert.Equal(72, sizeof(Engine.Editor.ChannelMap.KeyframeWithFrame));
		}

		[Fact]
		public void AttributesKeepTheirArguments()
		{
			PropertyInfo name = typeof(ResIdeNode).GetProperty("Basic_Meta_Name");
			var unit = name.GetCustomAttribute<GroupUnitParameterAttribute>();
			// The arrays are compared element by element, so the nine values must keep this order.
			Assert.Equal(
				new[] { "Basic", "Meta", "Name", "基本設定", "Basic", "メタ", "Meta", "名前", "名前" },
				new[] { unit.Group, unit.Unit, unit.Parameter, unit.GroupJa, unit.GroupEn,
					unit.UnitJa, unit.UnitEn, unit.Label, unit.ShortLabel });
			var nodes = name.GetCustomAttribute<DataNodeParameterAttribute>();
			// Only the count and the two end entries are checked.
			Assert.Equal(11, nodes.NodeKinds.Length);
			Assert.Equal("EffectProject", nodes.NodeKinds[0]);
			Assert.Equal("EffectField.Collision", nodes.NodeKinds[10]);
			var filter = name.GetCustomAttribute<TypeFilterAttribute>();
			Assert.Null(filter.PropertyName);
			Assert.Equal(new[] { 0 }, filter.Values);

			var pattern = typeof(ResIdeNode).GetProperty("Texture_Layer1_Pattern")
				.GetCustomAttribute<ParameterAdditionAttribute>();
			Assert.Equal(NumberType.DataNode, pattern.NumberType);
			Assert.Equal(CurveKindType.None, pattern.CurveKind);
			Assert.Equal("bm3/Texture", pattern.ReferClassType);
			Assert.Equal("", pattern.Channel);
			Assert.Null(pattern.MinTypeName);
		}

		[Fact]
		public void EngineEnumsAgreeWithTheirTwins()
		{
			// Both sides are cast to int because the enums are distinct types, so only their
			// numbers must agree.
			Assert.Equal((int)FieldCollisionShapeTypeConst.Plane,
				(int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Plane);
			Assert.Equal((int)FieldCollisionShapeTypeConst.Sphere,
				(int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Sphere);
			Assert.Equal((int)FieldCollisionSizeTypeConst.Curve,
				(int)Engine.FieldCollisionSizeTypeConst.FieldCollisionSizeTypeConst_Curve);
			Assert.Equal((int)FieldCollisionPositionTypeConst.Curve,
				(int)Engine.FieldCollisionPositionTypeConst.FieldCollisionPositionTypeConst_Curve);
			Assert.Equal((int)ScaleTypeConst.CurveValue, (int)Engine.ScaleTypeConst.ScaleTypeConst_Curve);
			Assert.Equal((int)ScaleTypeConst.CurveSpeed,
				(int)Engine.ScaleTypeConst.ScaleTypeConst_SpeedCurve);
			// The rotate speed curve belongs to the CurveSpeed mode, as the scale and translate ones do.
			Assert.Equal((int)RotateTypeConst.CurveSpeed,
				(int)Engine.RotateTypeConst.RotateTypeConst_Curve);
		}
	}
}
