/*
 * Managed wrappers over single native keyframes and over a native float curve. KeyframeFloat and
 * KeyframeVector3d each allocate their own keyframe buffer in the constructor. They expose value,
 * slopes, interpolation type and frame through native accessor calls, and they free the buffer on
 * disposal. The scalar slope and type setters write every element, but the getters read element 0;
 * the Element* array properties give access to each element. CurveFloat works like CurveVector3d:
 * it uses an attached or fallback native curve, reports and removes keyframes, evaluates the curve
 * at a frame and writes its keyframes as XML for serialization.
 */
using System;
using Fenvarex.Bm3;
using Fenvarex.Dnml;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Fenvarex.Bm3.SdkAdapter
{
    /// <summary>
    /// Wraps one float keyframe; every accessor dereferences impl_, so none may be used after
    /// Dispose has set it to null.
    /// </summary>
    [Serializable]
    public class KeyframeFloat : IDisposable
    {
        /// <summary>
        /// Public pointer to the buffer this instance allocates in its constructor and frees in
        /// ReleaseNative.
        /// </summary>
        [NonSerialized] [XmlIgnore] public unsafe Engine.Editor.FloatCurveNative.KeyframeWithFrame* impl_;

        /// <summary>
        /// Allocates and resets the keyframe this wrapper owns (frame 0, id -1).
        /// </summary>
        public unsafe KeyframeFloat()
        {
            // Raw native allocation sized to the keyframe struct; ResetKeyframe fills it before
            // any property reads it.
            impl_ = (Engine.Editor.FloatCurveNative.KeyframeWithFrame*)Module1.OperatorNew((uint)sizeof(Engine.Editor.FloatCurveNative.KeyframeWithFrame));
            Module1.ResetKeyframe(impl_);
        }

        ~KeyframeFloat()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            // Pairs with the OperatorNew in the constructor; setting the field to null afterwards
            // marks the wrapper as released.
            Module1.delete(impl_);
            impl_ = null;
        }

        public unsafe void* Impl() { return impl_; }

        public unsafe float Value
        {
            // Value is read only; ValueImpl below, which the XML serializer uses, also writes it.
            // It reads the value at +12 of the native keyframe buffer, after the type and the two slopes.
            get { return *Module1.GetKeyframeValuePointer((Engine.KeyframeBuffer*)impl_); }
        }
        // for xml element access
        [XmlAttribute("Value")] public unsafe float ValueImpl
        {
            // Getter and setter share one value pointer, so a value written here is what Value
            // later returns.
            get { return *Module1.GetKeyframeValuePointer((Engine.KeyframeBuffer*)impl_); }
            set { *Module1.GetKeyframeValuePointer((Engine.KeyframeBuffer*)impl_) = value; }
        }

        // define of Keyframe<float> ///////////////////
        [XmlAttribute("SlopeR")]
        public unsafe float SlopeR
        {
            // Reads element 0, which is the only slope element of a float keyframe.
            get { return Module1.GetKeyframeSecondValue((Engine.KeyframeBuffer*)impl_, 0); }
            set 
            { 
                // The loop bound is the element count, 1 here; the vector keyframe uses the same
                // pattern with 3 and writes one value to every axis.
                for(int di = 0; di < 1; ++di)
                    Module1.SetKeyframeSecondValue((Engine.KeyframeBuffer*)impl_, di, value);
            }
        }
        [XmlAttribute("SlopeL")]
        public unsafe float SlopeL
        {
            get { return Module1.GetKeyframeFirstValue((Engine.KeyframeBuffer*)impl_, 0); }
            set 
            { 
                for(int di = 0; di < 1; ++di)
                    Module1.SetKeyframeFirstValue((Engine.KeyframeBuffer*)impl_, di, value);
            }
        }
        [XmlAttribute("KeyframeType")]
        public unsafe KeyframeTypeConst KeyframeType
        {
            get { return (KeyframeTypeConst)Module1.GetKeyframeType((Engine.KeyframeBuffer*)impl_, 0); }
            set 
            { 
                for(int di = 0; di < 1; ++di)
                    Module1.SetKeyframeType((Engine.KeyframeBuffer*)impl_, di, (Engine.KeyframeTypeConst)value);
            }
        }
        // for array access/
        [XmlIgnore]
        public int ValueValueElementCount { get { return 1/* dim(value[]) */; } }

        /// <summary>
        /// Each read builds a new one-element array; editing the returned array does not reach the
        /// native keyframe until it is assigned back.
        /// </summary>
        [XmlAttribute("ElementSlopeR")]
        public unsafe float[] ElementSlopeR
        {
            get 
            { 
                float[] __result__ = null;
                __result__ = new float[1/* dim(value[]) */]; 
                for(int di = 0; di < 1/* dim(value[]) */; ++di)
                    __result__[di] = Module1.GetKeyframeSecondValue((Engine.KeyframeBuffer*)impl_, di); 
                return __result__; 
            }
            set 
            { 
                // A null array is ignored and leaves the keyframe unchanged.
                if(value == null) return;
                // Copies min(length, 1) entries, so an empty array writes nothing and extra
                // entries are dropped.
                for(int di = 0; di != Module1.MinInt(value.Length, 1/* dim(value[]) */); ++di)
                {
                    Module1.SetKeyframeSecondValue((Engine.KeyframeBuffer*)impl_, di, value[di]);
                }
            }
        }
        [XmlAttribute("ElementSlopeL")]
        public unsafe float[] ElementSlopeL
        {
            get 
            { 
                float[] __result__ = null;
                __result__ = new float[1/* dim(value[]) */]; 
                for(int di = 0; di < 1/* dim(value[]) */; ++di)
                    __result__[di] = Module1.GetKeyframeFirstValue((Engine.KeyframeBuffer*)impl_, di); 
                return __result__; 
            }
            set 
            { 
                if(value == null) return;
                for(int di = 0; di != Module1.MinInt(value.Length, 1/* dim(value[]) */); ++di)
                {
                    Module1.SetKeyframeFirstValue((Engine.KeyframeBuffer*)impl_, di, value[di]);
                }
            }
        }
        /// <summary>
        /// Each element is cast between the managed and engine KeyframeTypeConst enums, so values
        /// map by their numbers.
        /// </summary>
        [XmlAttribute("ElementKeyframeType")]
        public unsafe KeyframeTypeConst[] ElementKeyframeType
        {
            get
            { 
                KeyframeTypeConst[] __result__ = null;
                __result__ = new KeyframeTypeConst[1/* dim(value[]) */]; 
                for(int di = 0; di < 1/* dim(value[]) */; ++di)
                    __result__[di] = (KeyframeTypeConst)Module1.GetKeyframeType((Engine.KeyframeBuffer*)impl_, di); 
                return __result__; 
            }
            set 
            { 
                if(value == null) return;
                for(int di = 0; di != Module1.MinInt(value.Length, 1/* dim(value[]) */); ++di)
                {
                    Module1.SetKeyframeType((Engine.KeyframeBuffer*)impl_, di, (Engine.KeyframeTypeConst)(value[di]));
                }
            }
        }
        // end of definitions of Keyframe<float> /////
        [XmlAttribute("Frame")]
        public unsafe float Frame {
            // Frame is read directly from the native struct field, not through a Module1 accessor.
            get { return impl_->m_frame; }
            set { impl_->m_frame = value; }
        }
        /// <summary>
        /// Id has XmlIgnore and is left out of GetObjectData, so neither serialization path keeps
        /// it.
        /// </summary>
        [XmlIgnore]
        public unsafe int Id {
            get { return impl_->m_id; }
            set { impl_->m_id = value; }
        }

        /// <summary>
        /// Records both the scalar and per-element forms of slopes and type; for a one-element
        /// keyframe they hold the same data.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Value", Value);
            info.AddValue("ElementSlopeR", ElementSlopeR, ElementSlopeR.GetType());
            info.AddValue("ElementSlopeL", ElementSlopeL, ElementSlopeL.GetType());
            info.AddValue("ElementKeyframeType", ElementKeyframeType, ElementKeyframeType.GetType());
            info.AddValue("SlopeR", SlopeR);
            info.AddValue("SlopeL", SlopeL);
            info.AddValue("KeyframeType", KeyframeType, KeyframeType.GetType());
            info.AddValue("Frame", Frame);
        }

        /// <summary>
        /// Both branches reach ReleaseNative, so the finalizer frees the buffer just as explicit
        /// disposal does.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops the destructor from deleting the buffer a second
            // time.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Vector version of KeyframeFloat; its slopes and types hold three elements, one per axis.
    /// </summary>
    [Serializable]
    public class KeyframeVector3d : IDisposable
    {
        [NonSerialized] [XmlIgnore] public unsafe Engine.Editor.CurveMap.KeyframeWithFrame* impl_;

        /// <summary>
        /// Allocates and resets the keyframe this wrapper owns (frame 0, id -1).
        /// </summary>
        public unsafe KeyframeVector3d()
        {
            // Allocates the curve keyframe struct and resets it with the curve-specific reset
            // before any property uses it.
            impl_ = (Engine.Editor.CurveMap.KeyframeWithFrame*)Module1.OperatorNew((uint)sizeof(Engine.Editor.CurveMap.KeyframeWithFrame));
            Module1.ResetCurveKeyframe(impl_);
        }

        ~KeyframeVector3d()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            Module1.delete(impl_);
            impl_ = null;
        }

        public unsafe void* Impl()
        {
            return impl_;
        }

        public unsafe Fenvarex.Dnml.vector3d Value
        {
            // Fetches the vector pointer four times and reads x, y, z and w as consecutive floats.
            get { return new Fenvarex.Dnml.vector3d(((float*)Module1.GetCurveKeyframeVector((Engine.CurveKeyframeBuffer*)impl_))[0], ((float*)Module1.GetCurveKeyframeVector((Engine.CurveKeyframeBuffer*)impl_))[1], ((float*)Module1.GetCurveKeyframeVector((Engine.CurveKeyframeBuffer*)impl_))[2], ((float*)Module1.GetCurveKeyframeVector((Engine.CurveKeyframeBuffer*)impl_))[3]); }
            // Writes all four components, W included, into the buffer's vector through
            // InitVector3d.
            set { Module1.InitVector3d(Module1.GetCurveKeyframeVector((Engine.CurveKeyframeBuffer*)impl_), value.X, value.Y, value.Z, value.W); }
        }

        // define of Keyframe<vector3D> //////////
        [XmlAttribute("SlopeR")]
        public unsafe float SlopeR
        {
            // Returns only element 0; after ElementSlopeR = {1, 2, 3}, this reads 1.
            get { return Module1.GetCurveKeyframeSecondValue((Engine.CurveKeyframeBuffer*)impl_, 0); }
            set 
            { 
                // Writes one slope to all three axes; after SlopeR = 5, ElementSlopeR reads {5, 5,
                // 5}.
                for(int di = 0; di < 3; ++di)
                    Module1.SetCurveKeyframeSecondValue((Engine.CurveKeyframeBuffer*)impl_, di, value);
            }
        }
        [XmlAttribute("SlopeL")]
        public unsafe float SlopeL
        {
            get { return Module1.GetCurveKeyframeFirstValue((Engine.CurveKeyframeBuffer*)impl_, 0); }
            set 
            { 
                for(int di = 0; di < 3; ++di)
                    Module1.SetCurveKeyframeFirstValue((Engine.CurveKeyframeBuffer*)impl_, di, value);
            }
        }
        [XmlAttribute("KeyframeType")]
        public unsafe KeyframeTypeConst KeyframeType
        {
            // The type of element 0 stands for the whole keyframe.
            get { return (KeyframeTypeConst)Module1.GetCurveKeyframeType((Engine.CurveKeyframeBuffer*)impl_, 0); }
            set 
            { 
                // Sets the same interpolation type on all three axes.
                for(int di = 0; di < 3; ++di)
                    Module1.SetCurveKeyframeType((Engine.CurveKeyframeBuffer*)impl_, di, (Engine.KeyframeTypeConst)value);
            }
        }
        // for array access/
        [XmlIgnore]
        public int ValueValueElementCount { get { return 3/* dim(value[]) */; } }
        /// <summary>
        /// Returns a new three-element array in element-index order; changes to it are not written
        /// back.
        /// </summary>
        [XmlAttribute("ElementSlopeR")]
        public unsafe float[] ElementSlopeR
        {
            get 
            { 
                float[] __result__ = null;
                __result__ = new float[3/* dim(value[]) */]; 
                for(int di = 0; di < 3/* dim(value[]) */; ++di)
                    __result__[di] = Module1.GetCurveKeyframeSecondValue((Engine.CurveKeyframeBuffer*)impl_, di); 
                return __result__; 
            }
            set 
            { 
                if(value == null) return;
                // Writes min(length, 3) entries starting at index 0; assigning {7} changes element
                // 0 and keeps elements 1 and 2.
                for(int di = 0; di != Module1.MinInt(value.Length, 3/* dim(value[]) */); ++di)
                {
                    Module1.SetCurveKeyframeSecondValue((Engine.CurveKeyframeBuffer*)impl_, di, value[di]);
                }
            }
        }
        [XmlAttribute("ElementSlopeL")]
        public unsafe float[] ElementSlopeL
        {
            get 
            { 
                float[] __result__ = null;
                __result__ = new float[3/* dim(value[]) */]; 
                for(int di = 0; di < 3/* dim(value[]) */; ++di)
                    __result__[di] = Module1.GetCurveKeyframeFirstValue((Engine.CurveKeyframeBuffer*)impl_, di); 
                return __result__; 
            }
            set 
            { 
                if(value == null) return;
                for(int di = 0; di != Module1.MinInt(value.Length, 3/* dim(value[]) */); ++di)
                {
                    Module1.SetCurveKeyframeFirstValue((Engine.CurveKeyframeBuffer*)impl_, di, value[di]);
                }
            }
        }
        [XmlAttribute("ElementKeyframeType")]
        public unsafe KeyframeTypeConst[] ElementKeyframeType
        {
            get
            { 
                KeyframeTypeConst[] __result__ = null;
                __result__ = new KeyframeTypeConst[3/* dim(value[]) */]; 
                for(int di = 0; di < 3/* dim(value[]) */; ++di)
                    __result__[di] = (KeyframeTypeConst)Module1.GetCurveKeyframeType((Engine.CurveKeyframeBuffer*)impl_, di); 
                return __result__; 
            }
            set 
            { 
                // A null array is ignored, as in the other element setters.
                if(value == null) return;
                for(int di = 0; di != Module1.MinInt(value.Length, 3/* dim(value[]) */); ++di)
                {
                    Module1.SetCurveKeyframeType((Engine.CurveKeyframeBuffer*)impl_, di, (Engine.KeyframeTypeConst)(value[di]));
                }
            }
        }
        // end of definitions of Keyframe<vector3D> /////
        [XmlAttribute("Frame")]
        public unsafe float Frame {
            // Frame is a direct field of the native struct, stored apart from the per-element
            // curve data.
            get { return impl_->m_frame; }
            set { impl_->m_frame = value; }
        }
        [XmlIgnore]
        public unsafe int Id {
            get { return impl_->m_id; }
            set { impl_->m_id = value; }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Value is stored with its vector3d type and includes W.
            info.AddValue("Value", Value, typeof(Fenvarex.Dnml.vector3d));
            info.AddValue("ElementSlopeR", ElementSlopeR, ElementSlopeR.GetType());
            info.AddValue("ElementSlopeL", ElementSlopeL, ElementSlopeL.GetType());
            info.AddValue("ElementKeyframeType", ElementKeyframeType, ElementKeyframeType.GetType());
            info.AddValue("SlopeR", SlopeR);
            info.AddValue("SlopeL", SlopeL);
            info.AddValue("KeyframeType", KeyframeType, KeyframeType.GetType());
            info.AddValue("Frame", Frame);
        }

        /// <summary>
        /// Both branches free the buffer, so a finalized wrapper releases it too.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Destroy();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    [Serializable]
    public partial class CurveFloat : ISerializable, IDisposable
    {
        /// <summary>
        /// Attached native float curve; Impl prefers it over temp_impl_, and this class's release
        /// path never destroys it.
        /// </summary>
        [NonSerialized][XmlIgnore] private unsafe Engine.Editor.FloatCurveNative* impl_;
        /// <summary>
        /// Fallback curve owned by this wrapper and destroyed in ReleaseTempImpl.
        /// </summary>
        [NonSerialized][XmlIgnore] private unsafe Engine.Editor.FloatCurveNative* temp_impl_;

        ~CurveFloat()
        {
            Dispose(false);
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            ReleaseTempImpl();
        }

        public unsafe void* Impl() { return impl_ != null ? impl_ : temp_impl_; }
        /// <summary>
        /// Frees any fallback curve before adopting the pointer; after SetImpl(null), Impl()
        /// returns null.
        /// </summary>
        public unsafe void SetImpl(void* i) { ReleaseTempImpl(); impl_ = (Engine.Editor.FloatCurveNative*)i; }

        /// <summary>
        /// The index goes to the native call without a range check here.
        /// </summary>
        public unsafe void Remove(int index) { Module1.RemoveFloatCurveKeyframe(CurrentImpl(), index); }

        [XmlIgnore] public unsafe int KeyframeCount
        {
            // The count comes from the track map count call on the active curve.
            get { return Module1.GetTrackMapCount(CurrentImpl()); }
        }

        protected unsafe void ReleaseTempImpl()
        {
            if (temp_impl_ != null)
            {
                Engine.Editor.FloatCurveNative* p = temp_impl_;
                if (p != null) Module1.DestroyFloatCurve(p, 1u);
            }
            // Setting the field to null makes a repeated call skip the destroy.
            temp_impl_ = null;
        }
        protected unsafe Engine.Editor.FloatCurveNative* CurrentImpl()
        {
            return (Engine.Editor.FloatCurveNative*)Impl();
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            System.IO.MemoryStream tempStream = new System.IO.MemoryStream();
            // Keyframes are written to XML as a KeyframeFloat array; the stream is then rewound so
            // readers start at offset 0.
            XmlSerializer xs = new XmlSerializer(typeof(KeyframeFloat[]));

            xs.Serialize(tempStream, KeyFrameArray);
            tempStream.Position = 0;
            info.AddValue("KeyFrameArray", tempStream, typeof(System.IO.MemoryStream));
            info.AddValue("TimelineIsExpanded", TimelineIsExpanded);
            info.AddValue("TimelinePanelHeight", TimelinePanelHeight);
        }

        public unsafe bool TimelineIsExpanded
        {
            get { return Module1.IsTrackTimelineExpanded(CurrentImpl()); }
            set { Module1.SetTrackTimelineExpanded(CurrentImpl(), value); }
        }
        public unsafe int TimelinePanelHeight
        {
            get { return Module1.GetTrackTimelinePanelHeight(CurrentImpl()); }
            set { Module1.SetTrackTimelinePanelHeight(CurrentImpl(), value); }
        }

        /// <summary>
        /// Passes the float frame to the native evaluator on whichever curve Impl currently
        /// resolves.
        /// </summary>
        public unsafe float Value(float frame) { return Module1.GetFloatCurveValue(CurrentImpl(), frame); }

        /// <summary>
        /// Per-channel maximum of two colors, each read as four floats in r, g, b, a order.
        /// </summary>
        private static unsafe MathLib.Color4* Max(MathLib.Color4* a, MathLib.Color4* v0, MathLib.Color4* v1)
        {
            float max_r = Module1.MaxFloat(((float*)v0)[0], ((float*)v1)[0]);
            float max_g = Module1.MaxFloat(((float*)v0)[1], ((float*)v1)[1]);
            float max_b = Module1.MaxFloat(((float*)v0)[2], ((float*)v1)[2]);
            float max_a = Module1.MaxFloat(((float*)v0)[3], ((float*)v1)[3]);

            Module1.SetColor4Rgba(a, max_r, max_g, max_b, max_a);
            return a;
        }

        /// <summary>
        /// Per-axis maximum with w fixed at 1; (2,0,9) and (1,3,4) give (2,3,9,1).
        /// </summary>
        private static unsafe MathLib.vector3d* Max(MathLib.vector3d* a, MathLib.vector3d* v0, MathLib.vector3d* v1)
        {
            float max_x = Module1.MaxFloat(((float*)v0)[0], ((float*)v1)[0]);
            float max_y = Module1.MaxFloat(((float*)v0)[1], ((float*)v1)[1]);
            float max_z = Module1.MaxFloat(((float*)v0)[2], ((float*)v1)[2]);

            Module1.InitVector3d(a, max_x, max_y, max_z, 1.0f);
            return a;
        }

        private static float Max(float v0, float v1)
        {
            return Module1.MaxFloat(v0, v1);
        }

        private static unsafe MathLib.Color4* Min(MathLib.Color4* a, MathLib.Color4* v0, MathLib.Color4* v1)
        {
            float min_r = Module1.MinFloat(((float*)v0)[0], ((float*)v1)[0]);
            float min_g = Module1.MinFloat(((float*)v0)[1], ((float*)v1)[1]);
            float min_b = Module1.MinFloat(((float*)v0)[2], ((float*)v1)[2]);
            float min_a = Module1.MinFloat(((float*)v0)[3], ((float*)v1)[3]);

            Module1.SetColor4Rgba(a, min_r, min_g, min_b, min_a);
            return a;
        }

        /// <summary>
        /// Per-axis minimum with w fixed at 1; (2,0,9) and (1,3,4) give (1,0,4,1).
        /// </summary>
        private static unsafe MathLib.vector3d* Min(MathLib.vector3d* a, MathLib.vector3d* v0, MathLib.vector3d* v1)
        {
            float min_x = Module1.MinFloat(((float*)v0)[0], ((float*)v1)[0]);
            float min_y = Module1.MinFloat(((float*)v0)[1], ((float*)v1)[1]);
            float min_z = Module1.MinFloat(((float*)v0)[2], ((float*)v1)[2]);

            Module1.InitVector3d(a, min_x, min_y, min_z, 1.0f);
            return a;
        }

        private static float Min(float v0, float v1)
        {
            return Module1.MinFloat(v0, v1);
        }

        /// <summary>
        /// Part of IDispose Pattern.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either branch destroys only the fallback curve.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                ReleaseNative();
            }
        }

        /// <summary>
        /// Derived from the System.IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Prevents the destructor from running the release again.
            GC.SuppressFinalize(this);
        }
    }
}
