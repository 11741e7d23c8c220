/*
 * Wraps a native channel map of RGB color keyframes in a managed, serializable object. There are
 * two pointer slots: impl_ is attached from outside through SetImpl, while temp_impl_ is the only
 * one this class destroys, either on Dispose or in the finalizer. Each member here gets the active
 * pointer through CurrentImpl, which prefers impl_, and forwards the call to a Module1 routine.
 * The managed object therefore keeps no copy of the keyframe or timeline data, and GetObjectData
 * takes a snapshot of that native state for serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

namespace Fenvarex.Bm3.SdkAdapter {
    [Serializable]
    public partial class CurveColorRgb : IDisposable, ISerializable {
        [NonSerialized]
        [XmlIgnore]
        private unsafe Engine.Editor.ChannelMap * impl_;
        /// <summary>
        /// This pointer is kept only so it can be released. Once SetImpl attaches an impl_, Impl
        /// stops returning it and ReleaseTempImpl frees it.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private unsafe Engine.Editor.ChannelMap * temp_impl_;
        /// <summary>
        /// This runs only when Dispose was never called, because Dispose suppresses finalization.
        /// It reaches the same ReleaseTempImpl as Dispose(true).
        /// </summary>
        ~CurveColorRgb () {
            Dispose (false);
        }
        private void DisposeManaged () {
            DoDispose ();
        }
        private void DoDispose () {
            ReleaseTempImpl ();
        }

        public unsafe void * Impl () {
            // Returns null when neither slot is set, and every forwarding member then passes that
            // null on to Module1.
            return impl_ != null ? impl_ : temp_impl_;
        }
        public unsafe void SetImpl (void * i) {
            // Releasing first means that attaching a new pointer frees the owned temporary. The
            // incoming pointer itself is never destroyed by this class.
            ReleaseTempImpl ();
            impl_ = (Engine.Editor.ChannelMap *)i;
        }
        public unsafe void Remove (int index) {
            Module1.RemoveChannelMapEntry ((CurrentImpl () ), index);
        }
        [XmlIgnore]
        public unsafe int KeyframeCount {
            get {
                return Module1.GetChannelMapCount ((CurrentImpl () ));
            }
        }

        protected unsafe void ReleaseTempImpl () {
            if (temp_impl_ != null) {
                Module1.DestroyChannelMap (temp_impl_, 1u);
                // Clearing the field turns any further release call into a no-op instead of
                // passing the same pointer to DestroyChannelMap again.
                temp_impl_ = null;
            }
        }
        protected unsafe Engine.Editor.ChannelMap * CurrentImpl () {
            return (Engine.Editor.ChannelMap *) (Impl() );
        }

        public virtual void GetObjectData (SerializationInfo info, StreamingContext context) {
            // Save KeyframeArray using the XmlSerailizer
            System.IO.MemoryStream mem_stream = new System.IO.MemoryStream ();
            XmlSerializer ser = new XmlSerializer (typeof (KeyframeColorRgb[]) );
            ser.Serialize (mem_stream, KeyFrameArray );
            // Rewinds the stream after writing, so whoever reads the stored MemoryStream starts at
            // the first XML byte rather than at the end.
            mem_stream.Position = 0;
            info.AddValue("KeyFrameArray", mem_stream, typeof (System.IO.MemoryStream) );
            // Both timeline values are read live from the native map at the moment of
            // serialization.
            info.AddValue ("TimelineIsExpanded", TimelineIsExpanded );
            info.AddValue ("TimelinePanelHeight", TimelinePanelHeight );
        }
        public unsafe bool TimelineIsExpanded {
            [return : System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                return Module1.IsChannelTimelineExpanded ((CurrentImpl () ));
            }
            [param : System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                Module1.SetChannelTimelineExpanded ((CurrentImpl () ), value );
            }
        }
        public unsafe int TimelinePanelHeight {
            get {
                return Module1.GetChannelTimelinePanelHeight ((CurrentImpl () ));
            }
            set {
                Module1.SetChannelTimelinePanelHeight ((CurrentImpl () ), value );
            }
        }

        private static unsafe MathLib.Color4 * Max (MathLib.Color4 * a, MathLib.Color4 * v0, MathLib.Color4 * v1) {
            // Takes the component-wise maximum over the first four floats of each color, writes it
            // into a and returns a for chaining. For example, v0 = (0.2, 0.8, 0.5, 1) and v1 =
            // (0.4, 0.1, 0.5, 0) give (0.4, 0.8, 0.5, 1).
            Module1.SetColor4Rgba (a, Module1.MaxFloat(((float *) v0)[0], ((float *) v1)[0]), Module1.MaxFloat(((float *) v0)[1], ((float *) v1)[1]), Module1.MaxFloat(((float *) v0)[2], ((float *) v1)[2]), Module1.MaxFloat(((float *) v0)[3], ((float *) v1)[3]) );
            return a;
        }
        private static unsafe MathLib.vector3d * Max (MathLib.vector3d * a, MathLib.vector3d * v0, MathLib.vector3d * v1) {
            // Only the first three floats are compared. The fourth component of the result is
            // always set to 1, whatever the inputs hold.
            Module1.InitVector3d (a, Module1.MaxFloat(((float *) v0)[0], ((float *) v1)[0]), Module1.MaxFloat(((float *) v0)[1], ((float *) v1)[1]), Module1.MaxFloat(((float *) v0)[2], ((float *) v1)[2]), 1.00e+00F );
            return a;
        }
        private static float Max (float v0,float v1) {
            return Module1.MaxFloat(v0, v1);
        }
        private static unsafe MathLib.Color4 * Min (MathLib.Color4 * a, MathLib.Color4 * v0, MathLib.Color4 * v1) {
            // Uses the same layout as the Color4 Max but keeps the smaller value of each of the
            // four channels, so the example inputs give (0.2, 0.1, 0.5, 0).
            Module1.SetColor4Rgba (a, Module1.MinFloat(((float *) v0)[0], ((float *) v1)[0]), Module1.MinFloat(((float *) v0)[1], ((float *) v1)[1]), Module1.MinFloat(((float *) v0)[2], ((float *) v1)[2]), Module1.MinFloat(((float *) v0)[3], ((float *) v1)[3]) );
            return a;
        }
        private static unsafe MathLib.vector3d * Min (MathLib.vector3d * a, MathLib.vector3d * v0, MathLib.vector3d * v1) {
            Module1.InitVector3d (a, Module1.MinFloat(((float *) v0)[0], ((float *) v1)[0]), Module1.MinFloat(((float *) v0)[1], ((float *) v1)[1]), Module1.MinFloat(((float *) v0)[2], ((float *) v1)[2]), 1.00e+00F );
            return a;
        }
        private static float Min (float v0,float v1) {
            return Module1.MinFloat(v0, v1);
        }

        /// <summary>
        /// Both branches end in DoDispose, so a disposed object and a finalized one release
        /// temp_impl_ the same way. The pointer held in impl_ is left untouched in both cases.
        /// </summary>
        protected virtual void Dispose ([System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                DisposeManaged ();
            }
            else {
                DoDispose ();
            }
        }
        public void Dispose () {
            Dispose (true);
            GC.SuppressFinalize (this);
        }
    }
}
