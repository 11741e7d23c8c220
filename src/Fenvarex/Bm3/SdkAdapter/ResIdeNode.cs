/*
 * Wraps one native editor node, held as a raw pointer in impl_, and exposes its settings as
 * properties tagged with attributes that group, label and filter them for an editor, and that name
 * their XML elements. Nothing is cached on the managed side: every getter and setter here calls
 * into Module1 with impl_, so a read returns the native value at that moment and a write reaches
 * the node at once. Child-list methods first resolve the node's resource record from impl_ and
 * then act on that record. Because every method and property dereferences impl_ through native
 * calls, impl_ must point to a live node before any of them runs.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml;
using System.Xml.Serialization;
using cliext;
using Fenvarex.Bm3.SdkAdapter;
using Fenvarex.Bm3.General;

namespace Fenvarex.Bm3.SdkAdapter
{
	[Serializable]
	public partial class ResIdeNode
		: System.IDisposable, ISerializable
	{
		/// <summary>
		/// The native node that every member below reads and writes through. It is marked
		/// NonSerialized and XmlIgnore because a raw address means nothing once copied out of this
		/// process. It is public, so code outside this class can read or replace the pointer
		/// directly.
		/// </summary>
		[NonSerialized]
		[XmlIgnore]
		public unsafe Engine.Resources.IdeNode* impl_;

		/// <summary>
		/// Being readonly, this field and the next can only be assigned at declaration or in a
		/// constructor; the methods and properties shown here never read them.
		/// </summary>
		private readonly cliext.CurveTable curve_holder_;
		private readonly cliext.CurveTable texture_holder_;

		/// <summary>
		/// Release goes through this private wrapper into the Core method, so the null check and
		/// the native release call live in one place.
		/// </summary>
		private void ReleaseNodeHandle()
		{
			this.ReleaseNodeHandleCore();
		}

		/// <summary>
		/// Reads impl_ once into a local and passes only a non-null pointer to
		/// Module1.DestroyEditorNode with the flag 1u. impl_ itself is left unchanged afterwards.
		/// </summary>
		private unsafe void ReleaseNodeHandleCore()
		{
			Engine.Resources.IdeNode* node = impl_;
			// A null impl_ is skipped, so releasing a wrapper that never received a node makes no
			// native call.
			if (node != null)
			{
				Module1.DestroyEditorNode(node, 1u);
			}
		}

		/// <summary>
		/// Returns the same address as impl_, untyped as void*, for callers that pass it on to
		/// native code without needing the IdeNode type.
		/// </summary>
		public unsafe void* Impl()
		{
			return impl_;
		}

		/// <summary>
		/// Attaches child's native node to this node's resource record. Only the pointer is passed,
		/// so the child wrapper keeps its own impl_, and a null child throws NullReferenceException
		/// when child.impl_ is read, before any native call.
		/// </summary>
		public unsafe void AddChild(ResIdeNode child)
		{
			Module1.AddChildNode(Module1.GetResourceRecord(impl_), child.impl_);
		}

		/// <summary>
		/// index is passed straight to the native insert with no range check here, so any bounds
		/// rule is enforced (or not) by Module1.InsertChildNode.
		/// </summary>
		public unsafe void InsertChild(int index, ResIdeNode child)
		{
			Module1.InsertChildNode(Module1.GetResourceRecord(impl_), index, child.impl_);
		}

		/// <summary>
		/// Removes by position rather than by wrapper, so a caller holding a ResIdeNode for a child
		/// must know its current index; as with InsertChild, the index is not checked on the
		/// managed side.
		/// </summary>
		public unsafe void RemoveChild(int index)
		{
			Module1.RemoveChildNode(Module1.GetResourceRecord(impl_), index);
		}

		/// <summary>
		/// Empties the child list held by the resource record in one native call, instead of
		/// removing children one index at a time.
		/// </summary>
		public unsafe void ClearChild()
		{
			Module1.ClearChildNodes(Module1.GetResourceRecord(impl_));
		}

		public unsafe int ChildCount()
		{
			// The count is read from the resource record.
			return Module1.GetNodeCount(Module1.GetResourceRecord(impl_));
		}

		/// <summary>
		/// The GroupUnitParameter arguments give the tab, group and item in two label forms each,
		/// and the last two entries are the item's label variants. DataNodeParameter lists the node
		/// kinds this setting is tagged for; this list names every kind that appears in any
		/// property here.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Meta", "Name", "基本設定", "Basic", "メタ", "Meta", "名前", "名前")]
		[DataNodeParameterAttribute(new string[] { "EffectProject", "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe", "EffectField.Gravity", "EffectField.Wind", "EffectField.Radialpower", "EffectField.Deceleration", "EffectField.Collision" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Meta_Name")]
		public virtual unsafe string Basic_Meta_Name
		{
			// Three native steps: get the node's name object, get its text, then convert that to a
			// managed string, so each read allocates a new string. There is no setter, and
			// XmlSerializer writes only properties it can also set, so this value is not part of
			// the XML output.
			get { return Module1.ToManagedString(Module1.GetText(Module1.GetNodeName(impl_))); }
		}

		/// <summary>
		/// Read-only like Basic_Meta_Name, so XmlSerializer leaves it out; changing the color has
		/// to go through other code.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Meta", "NodeColor", "基本設定", "Basic", "メタ", "Meta", "ノードカラー", "ノードカラー")]
		[DataNodeParameterAttribute(new string[] { "EffectProject", "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe", "EffectField.Gravity", "EffectField.Wind", "EffectField.Radialpower", "EffectField.Deceleration", "EffectField.Collision" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Meta_NodeColor")]
		public virtual unsafe Fenvarex.Dnml.color_rgba Basic_Meta_NodeColor
		{
			get
			{
				// The native call returns an untyped address that is read as an array of at least
				// four consecutive floats.
				float* color = (float*)Module1.GetNodeColor(impl_);
				// The four floats are copied into a new struct in array order, so the returned
				// value is a snapshot that does not follow later changes to the native color.
				return new Fenvarex.Dnml.color_rgba(color[0], color[1], color[2], color[3]);
			}
		}

		/// <summary>
		/// Tagged for the project, null and emitter kinds only, unlike the name and color, which
		/// also list the field kinds.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Meta", "Display", "基本設定", "Basic", "メタ", "Meta", "表示", "表示")]
		[DataNodeParameterAttribute(new string[] { "EffectProject", "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Meta_Display")]
		public virtual unsafe bool Basic_Meta_Display
		{
			// Getter and setter are a matched pair of native calls, so a value written here is
			// read back unchanged only if the native setter stores it as given.
			get { return Module1.IsNodeDisplayed(impl_); }
			set { Module1.SetNodeDisplayed(impl_, value); }
		}

		/// <summary>
		/// Tagged only for the field kinds, and it uses field-specific native calls, unlike
		/// Basic_Meta_Display, which covers the other kinds.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Meta", "Enable", "基本設定", "Basic", "メタ", "Meta", "有効", "有効")]
		[DataNodeParameterAttribute(new string[] { "EffectField.Gravity", "EffectField.Wind", "EffectField.Radialpower", "EffectField.Deceleration", "EffectField.Collision" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Meta_Enable")]
		public virtual unsafe bool Basic_Meta_Enable
		{
			get { return Module1.IsFieldEnabled(impl_); }
			set { Module1.SetFieldEnabled(impl_, value); }
		}

		/// <summary>
		/// The only property here whose DataNodeParameter list is the single tag HideParameter
		/// instead of a list of node kinds.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Meta", "NodeType", "基本設定", "Basic", "メタ", "Meta", "ノードタイプ", "ノードタイプ")]
		[DataNodeParameterAttribute(new string[] { "HideParameter" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Meta_NodeType")]
		public virtual unsafe NodeTypeConst Basic_Meta_NodeType
		{
			// The managed and Engine enums are converted by explicit cast, which keeps the
			// underlying number and checks no range. Their members must therefore have the same
			// numeric values, or a node type is silently read or written as a different one.
			get { return (NodeTypeConst)Module1.GetNodeType(impl_); }
			// Any int cast to NodeTypeConst, even one that names no member, reaches the native
			// setter unchanged.
			set { Module1.SetNodeType(impl_, (Engine.NodeTypeConst)value); }
		}

		/// <summary>
		/// Tagged only for the four emitter kinds; the same cast-by-number rule as
		/// Basic_Meta_NodeType applies between EmitterTypeConst and its Engine counterpart.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Basic", "EmitterType", "基本設定", "Basic", "基本", "Basic", "エミッタタイプ", "エミッタタイプ")]
		[DataNodeParameterAttribute(new string[] { "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_EmitterType")]
		public virtual unsafe EmitterTypeConst Basic_Basic_EmitterType
		{
			get { return (EmitterTypeConst)Module1.GetEmitterType(impl_); }
			set { Module1.SetEmitterType(impl_, (Engine.EmitterTypeConst)value); }
		}

		[GroupUnitParameterAttribute("Basic", "Basic", "FieldType", "基本設定", "Basic", "基本", "Basic", "フィールドタイプ", "フィールドタイプ")]
		[DataNodeParameterAttribute(new string[] { "EffectField.Gravity", "EffectField.Wind", "EffectField.Radialpower", "EffectField.Deceleration", "EffectField.Collision" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_FieldType")]
		public virtual unsafe FieldTypeConst Basic_Basic_FieldType
		{
			get { return (FieldTypeConst)Module1.GetFieldType(impl_); }
			set { Module1.SetFieldType(impl_, (Engine.FieldTypeConst)value); }
		}

		/// <summary>
		/// This and the following Basic-group integers are passed through to native storage as
		/// given; no range or sign check happens on the managed side.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Basic", "ActiveStart", "基本設定", "Basic", "基本", "Basic", "活動開始", "活動開始")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_ActiveStart")]
		public virtual unsafe int Basic_Basic_ActiveStart
		{
			get { return Module1.GetActiveStart(impl_); }
			set { Module1.SetActiveStart(impl_, value); }
		}

		/// <summary>
		/// Its two label variants differ only by a line break; the same pattern appears on
		/// Generate_Constant_IntervalRange, whose short label is worded differently as well.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Basic", "ActiveStartRange", "基本設定", "Basic", "基本", "Basic", "活動開始\nランダム幅", "活動開始ランダム幅")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_ActiveStartRange")]
		public virtual unsafe int Basic_Basic_ActiveStartRange
		{
			get { return Module1.GetActiveStartRange(impl_); }
			set { Module1.SetActiveStartRange(impl_, value); }
		}

		/// <summary>
		/// Tagged for the same five node kinds as the active-start pair: the null node and the four
		/// emitters.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Basic", "Life", "基本設定", "Basic", "基本", "Basic", "寿命", "寿命")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_Life")]
		public virtual unsafe int Basic_Basic_Life
		{
			get { return Module1.GetLife(impl_); }
			set { Module1.SetLife(impl_, value); }
		}

		[GroupUnitParameterAttribute("Basic", "Basic", "LifeRange", "基本設定", "Basic", "基本", "Basic", "寿命ランダム幅", "寿命ランダム幅")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_LifeRange")]
		public virtual unsafe int Basic_Basic_LifeRange
		{
			get { return Module1.GetLifeRange(impl_); }
			set { Module1.SetLifeRange(impl_, value); }
		}

		/// <summary>
		/// The only Basic setting tagged solely for EffectNull.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Basic", "ExpirationType", "基本設定", "Basic", "基本", "Basic", "消滅タイプ", "消滅タイプ")]
		[DataNodeParameterAttribute(new string[] { "EffectNull" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_ExpirationType")]
		public virtual unsafe ExpirationTypeConst Basic_Basic_ExpirationType
		{
			get { return (ExpirationTypeConst)Module1.GetExpirationType(impl_); }
			set { Module1.SetExpirationType(impl_, (Engine.ExpirationTypeConst)value); }
		}

		/// <summary>
		/// The one float in the Basic group; every other numeric Basic setting shown is an int.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "Basic", "SortPriority", "基本設定", "Basic", "基本", "Basic", "ソート優先度", "ソート優先度")]
		[DataNodeParameterAttribute(new string[] { "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_Basic_SortPriority")]
		public virtual unsafe float Basic_Basic_SortPriority
		{
			get { return Module1.GetSortPriority(impl_); }
			set { Module1.SetSortPriority(impl_, value); }
		}

		/// <summary>
		/// The three ParentNodeInfluence properties use separate enums for translate, rotate and
		/// scale, each cast by number to its Engine twin, so a change to one enum's values must be
		/// mirrored in its Engine counterpart.
		/// </summary>
		[GroupUnitParameterAttribute("Basic", "ParentNodeInfluence", "TranslateParentNodeInfluenceType", "基本設定", "Basic", "親ノードの影響", "ParentNodeInfluence", "移動", "移動")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType")]
		public virtual unsafe TranslateParentNodeInfluenceTypeConst Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType
		{
			get { return (TranslateParentNodeInfluenceTypeConst)Module1.GetTranslateParentInfluence(impl_); }
			set { Module1.SetTranslateParentInfluence(impl_, (Engine.TranslateParentNodeInfluenceTypeConst)value); }
		}

		[GroupUnitParameterAttribute("Basic", "ParentNodeInfluence", "RotateParentNodeInfluenceType", "基本設定", "Basic", "親ノードの影響", "ParentNodeInfluence", "回転", "回転")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_ParentNodeInfluence_RotateParentNodeInfluenceType")]
		public virtual unsafe RotateParentNodeInfluenceTypeConst Basic_ParentNodeInfluence_RotateParentNodeInfluenceType
		{
			get { return (RotateParentNodeInfluenceTypeConst)Module1.GetRotateParentInfluence(impl_); }
			set { Module1.SetRotateParentInfluence(impl_, (Engine.RotateParentNodeInfluenceTypeConst)value); }
		}

		[GroupUnitParameterAttribute("Basic", "ParentNodeInfluence", "ScaleParentNodeInfluenceType", "基本設定", "Basic", "親ノードの影響", "ParentNodeInfluence", "拡縮", "拡縮")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType")]
		public virtual unsafe ScaleParentNodeInfluenceTypeConst Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType
		{
			get { return (ScaleParentNodeInfluenceTypeConst)Module1.GetScaleParentInfluence(impl_); }
			set { Module1.SetScaleParentInfluence(impl_, (Engine.ScaleParentNodeInfluenceTypeConst)value); }
		}

		/// <summary>
		/// Its value is referenced by name in the TypeFilter of the Constant and Timing settings
		/// below, so renaming this property requires the same change in those attribute strings.
		/// </summary>
		[GroupUnitParameterAttribute("Generate", "Basic", "GenerateType", "生成", "Generate", "基本", "Basic", "生成タイプ", "生成タイプ")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Basic_GenerateType")]
		public virtual unsafe GenerateTypeConst Generate_Basic_GenerateType
		{
			get { return (GenerateTypeConst)Module1.GetGenerateType(impl_); }
			set { Module1.SetGenerateType(impl_, (Engine.GenerateTypeConst)value); }
		}

		[GroupUnitParameterAttribute("Generate", "Basic", "RandomSeedType", "生成", "Generate", "基本", "Basic", "乱数種タイプ", "乱数種タイプ")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Basic_RandomSeedType")]
		public virtual unsafe RandomSeedTypeConst Generate_Basic_RandomSeedType
		{
			get { return (RandomSeedTypeConst)Module1.GetRandomSeedType(impl_); }
			set { Module1.SetRandomSeedType(impl_, (Engine.RandomSeedTypeConst)value); }
		}

		[GroupUnitParameterAttribute("Generate", "Basic", "RandomSeed", "生成", "Generate", "基本", "Basic", "乱数種", "乱数種")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute(null, new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Basic_RandomSeed")]
		public virtual unsafe int Generate_Basic_RandomSeed
		{
			get { return Module1.GetRandomSeed(impl_); }
			set { Module1.SetRandomSeed(impl_, value); }
		}

		/// <summary>
		/// From here, the Constant settings name Generate_Basic_GenerateType with the value 0 in
		/// their TypeFilter, while the Timing settings further down name it with 1; the Basic-group
		/// settings name no property.
		/// </summary>
		[GroupUnitParameterAttribute("Generate", "Constant", "GenerateCount", "生成", "Generate", "固定", "Constant", "生成数", "生成数")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Constant_GenerateCount")]
		public virtual unsafe int Generate_Constant_GenerateCount
		{
			get { return Module1.GetGenerateCount(impl_); }
			set { Module1.SetGenerateCount(impl_, value); }
		}

		[GroupUnitParameterAttribute("Generate", "Constant", "GenerateTime", "生成", "Generate", "固定", "Constant", "生成時間", "生成時間")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Constant_GenerateTime")]
		public virtual unsafe int Generate_Constant_GenerateTime
		{
			get { return Module1.GetGenerateTime(impl_); }
			set { Module1.SetGenerateTime(impl_, value); }
		}

		/// <summary>
		/// There are two separate endless-repeat flags: this one under Constant, which maps to the
		/// node's looping state, and the one under Timing, which has its own native getter and
		/// setter. Setting one does not touch the other from this code.
		/// </summary>
		[GroupUnitParameterAttribute("Generate", "Constant", "EndlessRepeat", "生成", "Generate", "固定", "Constant", "無限リピート", "無限リピート")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Constant_EndlessRepeat")]
		public virtual unsafe bool Generate_Constant_EndlessRepeat
		{
			// Reads and writes the node's looping flag via IsNodeLooping and SetNodeLooping, not a
			// Constant-specific call, so it is the same value any other user of those calls sees.
			get { return Module1.IsNodeLooping(impl_); }
			set { Module1.SetNodeLooping(impl_, value); }
		}

		[GroupUnitParameterAttribute("Generate", "Constant", "RepeatTime", "生成", "Generate", "固定", "Constant", "リピート回数", "リピート回数")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Constant_RepeatTime")]
		public virtual unsafe int Generate_Constant_RepeatTime
		{
			get { return Module1.GetRepeatTime(impl_); }
			set { Module1.SetRepeatTime(impl_, value); }
		}

		[GroupUnitParameterAttribute("Generate", "Constant", "Interval", "生成", "Generate", "固定", "Constant", "インターバル", "インターバル")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Constant_Interval")]
		public virtual unsafe int Generate_Constant_Interval
		{
			get { return Module1.GetInterval(impl_); }
			set { Module1.SetInterval(impl_, value); }
		}

		/// <summary>
		/// Paired with Generate_Constant_Interval, and tagged with the same GenerateType value 0.
		/// </summary>
		[GroupUnitParameterAttribute("Generate", "Constant", "IntervalRange", "生成", "Generate", "固定", "Constant", "インターバル\nランダム幅", "インターバル幅")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 0 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Constant_IntervalRange")]
		public virtual unsafe int Generate_Constant_IntervalRange
		{
			get { return Module1.GetIntervalRange(impl_); }
			set { Module1.SetIntervalRange(impl_, value); }
		}

		/// <summary>
		/// Its TypeFilter names value 1 of Generate_Basic_GenerateType, not 0 like the Constant
		/// settings; its XML element name differs from the Constant flag's by the group part only.
		/// </summary>
		[GroupUnitParameterAttribute("Generate", "Timing", "EndlessRepeat", "生成", "Generate", "タイミング", "Timing", "無限リピート", "無限リピート")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 1 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Timing_EndlessRepeat")]
		public virtual unsafe bool Generate_Timing_EndlessRepeat
		{
			// Uses the timing-specific native getter and setter, so it is stored apart from the
			// Constant looping flag above.
			get { return Module1.IsTimingEndlessRepeat(impl_); }
			set { Module1.SetTimingEndlessRepeat(impl_, value); }
		}

		/// <summary>
		/// Like every Timing setting here, it is tagged with GenerateType value 1, and its count
		/// goes straight to native storage with no check on the managed side.
		/// </summary>
		[GroupUnitParameterAttribute("Generate", "Timing", "RepeatCount", "生成", "Generate", "タイミング", "Timing", "リピート数", "リピート数")]
		[DataNodeParameterAttribute(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilterAttribute("Generate_Basic_GenerateType", new int[] { 1 })]
		[ParameterAdditionAttribute(null, null, null, null, default(NumberType), default(CurveKindType))]
		[XmlElement("Generate_Timing_RepeatCount")]
		public virtual unsafe int Generate_Timing_RepeatCount
		{
			get { return Module1.GetTimingRepeatCount(impl_); }
			set { Module1.SetTimingRepeatCount(impl_, value); }
		}
	}
}
