/*
 * Wraps a native curve map of 3D vector keyframes for managed editor code. A caller either
 * attaches an external map through SetImpl or relies on temp_impl_, and every accessor finds the
 * active pointer through CurrentImpl, which prefers impl_. Keyframe count, removal and timeline
 * panel state are read and written directly through native calls. Serialization writes the
 * keyframe array as XML into a memory stream and stores it with the two timeline values; disposal
 * frees only temp_impl_.
 */
using System;
using Fenvarex.Bm3;
using Fenvarex.Dnml;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Fenvarex.Bm3.SdkAdapter
{
    [Serializable]
    public partial class CurveVector3d : ISerializable, IDisposable
    {
        /// <summary>
        /// Externally supplied map; when non-null it takes precedence over temp_impl_, and no
        /// release path in this class destroys it.
        /// </summary>
        [NonSerialized][XmlIgnore] private unsafe Engine.Editor.CurveMap* impl_;
        /// <summary>
        /// Fallback map owned by this wrapper; ReleaseTempImpl destroys it and resets it to null.
        /// </summary>
        [NonSerialized][XmlIgnore] private unsafe Engine.Editor.CurveMap* temp_impl_;

        ~CurveVector3d()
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

        /// <summary>
        /// Returns impl_ when set, otherwise temp_impl_, so the result is null only if neither is
        /// set.
        /// </summary>
        public unsafe void* Impl() { return impl_ != null ? impl_ : temp_impl_; }
        /// <summary>
        /// Destroys any temp_impl_ before adopting the new pointer; after SetImpl(null), Impl()
        /// returns null because the fallback has already been cleared.
        /// </summary>
        public unsafe void SetImpl(void* i) { ReleaseTempImpl(); impl_ = (Engine.Editor.CurveMap*)i; }

        /// <summary>
        /// The index goes to the native call without a range check here.
        /// </summary>
        public unsafe void Remove(int index) { Module1.RemoveCurveMapKeyframe(CurrentImpl(), index); }

        [XmlIgnore] public unsafe int KeyframeCount
        {
            get { return Module1.GetCurveMapCount(CurrentImpl()); }
        }

        protected unsafe void ReleaseTempImpl()
        {
            if (temp_impl_ != null)
            {
                Engine.Editor.CurveMap* p = temp_impl_;
                if (p != null) Module1.DestroyCurveMap(p, 1u);
            }
            // Clearing the field makes a later call skip the destroy, so the finalizer and Dispose
            // can both reach this path.
            temp_impl_ = null;
        }
        protected unsafe Engine.Editor.CurveMap* CurrentImpl()
        {
            return (Engine.Editor.CurveMap*)Impl();
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            System.IO.MemoryStream tempStream = new System.IO.MemoryStream();
            XmlSerializer xs = new XmlSerializer(typeof(KeyframeVector3d[]));

            xs.Serialize(tempStream, KeyFrameArray);
            // The stream is rewound to 0 so a reader starts at the start of the XML rather than at
            // its end.
            tempStream.Position = 0;
            // The stream object itself is stored under the KeyFrameArray name, not a copy of its
            // bytes.
            info.AddValue("KeyFrameArray", tempStream, typeof(System.IO.MemoryStream));
            info.AddValue("TimelineIsExpanded", TimelineIsExpanded);
            info.AddValue("TimelinePanelHeight", TimelinePanelHeight);
        }

        public unsafe bool TimelineIsExpanded
        {
            get { return Module1.IsCurveTimelineExpanded(CurrentImpl()); }
            set { Module1.SetCurveTimelineExpanded(CurrentImpl(), value); }
        }
        public unsafe int TimelinePanelHeight
        {
            get { return Module1.GetCurveTimelinePanelHeight(CurrentImpl()); }
            set { Module1.SetCurveTimelinePanelHeight(CurrentImpl(), value); }
        }

        /// <summary>
        /// Per-channel maximum of two colors, each read as four consecutive floats in r, g, b, a
        /// order; the result is written into a and returned.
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
        /// Per-axis maximum with w forced to 1; (1,5,2) and (3,4,2) give (3,5,2,1).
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
        /// Per-axis minimum with w forced to 1; (1,5,2) and (3,4,2) give (1,4,2,1).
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
            // Both branches end in ReleaseTempImpl, so explicit disposal and finalization free the
            // same memory.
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
            // Suppressing finalization keeps the destructor from repeating the release after an
            // explicit Dispose.
            GC.SuppressFinalize(this);
        }
    }
}
