/*
 * Wraps a native curve map used for two-dimensional vector curves. Keyframe count, removal and
 * timeline panel state are all forwarded through Module1 to the map that CurrentImpl resolves.
 * That map is an external pointer set by SetImpl or, while that is null, an owned temporary.
 * GetObjectData stores the keyframes as an XML stream together with the timeline values. Disposal
 * releases only the owned temporary.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.IO;
    using System.Xml.Serialization;
    
    [Serializable()]
    public partial class CurveVector2d: ISerializable, System.IDisposable
    {

        /// <summary>
        /// Supplied through SetImpl and never destroyed by this class's disposal path, so its
        /// lifetime belongs to the caller.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        private unsafe Engine.Editor.CurveMap* impl_;

        /// <summary>
        /// An owned temporary consulted only while impl_ is null. It is destroyed and set back to
        /// null by ReleaseTempImpl.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        private unsafe Engine.Editor.CurveMap* temp_impl_;

        /// <summary>
        /// The disposing and finalizing paths converge on ReleaseTempImpl, so the external map
        /// survives either one.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                DisposeManaged();
            }
            else {
                DisposeNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~CurveVector2d()
        {
            Dispose(false);
        }
        
        private void DisposeManaged()
        {
            DisposeNative();
        }
        
        private void DisposeNative()
        {
            this.ReleaseTempImpl();
        }

        #region Implementation

        /// <summary>
        /// Falls back from impl_ to temp_impl_ and returns null when both are unset. CurrentImpl
        /// casts this result for every native call.
        /// </summary>
        public unsafe void* Impl()
        {
            Engine.Editor.CurveMap* current = this.impl_;
            if ((current == null)) {
                current = this.temp_impl_;
            }
            return current;
        }

        /// <summary>
        /// Releasing the temporary first means that installing an external map never leaves an
        /// owned one allocated behind it.
        /// </summary>
        public unsafe void SetImpl(void* i)
        {
            this.ReleaseTempImpl();
            this.impl_ = ((Engine.Editor.CurveMap*)(i));
        }

        #endregion

        #region Member Access
        
        /// <summary>
        /// The index goes straight to the native call without being checked here.
        /// </summary>
        public unsafe void Remove(int index)
        {
            Module1.RemoveCurveKeyframe(this.CurrentImpl(), index);
        }

        #endregion
        
        #region Attribute Access
        
        /// <summary>
        /// Queried from the native map each time rather than cached.
        /// </summary>
        [XmlIgnore()]
        public unsafe int KeyframeCount
        {
            get
            {
                return Module1.GetCurveMapCount(this.CurrentImpl());
            }
        }

        /// <summary>
        /// After the first call temp_impl_ is null, so a second Dispose or a later finalizer call
        /// has nothing to destroy.
        /// </summary>
        protected unsafe void ReleaseTempImpl()
        {
            if ((this.temp_impl_ != null)) {
                Engine.Editor.CurveMap* temp = this.temp_impl_;
                if ((temp != null)) {
                    Module1.DestroyCurveMap(temp, 1u);
                }
                this.temp_impl_ = null;
            }
        }
        
        protected unsafe Engine.Editor.CurveMap* CurrentImpl()
        {
            return ((Engine.Editor.CurveMap*)(this.Impl()));
        }
        
        #endregion
        
        #region Serialization Access
        
        /// <summary>
        /// XmlSerializer writes the keyframe array into a memory stream, and the stream is rewound
        /// to position 0 before being stored. Without the rewind, a reader of the stream would
        /// start at its end.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            MemoryStream stream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(KeyframeVector2d[]));
            serializer.Serialize(stream, this.KeyFrameArray);
            stream.Position = 0;
            info.AddValue("KeyFrameArray", stream, typeof(MemoryStream));
            info.AddValue("TimelineIsExpanded", this.TimelineIsExpanded);
            info.AddValue("TimelinePanelHeight", this.TimelinePanelHeight);
        }
        
        #endregion
        
        #region Timeline UI Related Members
        
        public unsafe bool TimelineIsExpanded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.IsCurveTimelineExpanded(this.CurrentImpl());
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetCurveTimelineExpanded(this.CurrentImpl(), value);
            }
        }

        public unsafe int TimelinePanelHeight
        {
            get
            {
                return Module1.GetCurveTimelinePanelHeight(this.CurrentImpl());
            }
            set {
                Module1.SetCurveTimelinePanelHeight(this.CurrentImpl(), value);
            }
        }

        #endregion

        #region Components

        /// <summary>
        /// Component-wise maximum over four floats at offsets 0, 4, 8 and 12. For example,
        /// (0,2,9,1) and (4,1,3,0) give (4,2,9,1).
        /// </summary>
        private static unsafe MathLib.Color4* Max(MathLib.Color4* a, MathLib.Color4* v0, MathLib.Color4* v1)
        {
            Module1.SetColor4Rgba(a, Module1.MaxFloat(*((float*)(v0)), *((float*)(v1))), Module1.MaxFloat(*((float*)(((byte*)v0 + 4))), *((float*)(((byte*)v1 + 4)))), Module1.MaxFloat(*((float*)(((byte*)v0 + 8))), *((float*)(((byte*)v1 + 8)))), Module1.MaxFloat(*((float*)(((byte*)v0 + 12))), *((float*)(((byte*)v1 + 12)))));
            return a;
        }
        
        /// <summary>
        /// Compares three components and fills the fourth with 1. For example, (0,2,9) and (4,1,3)
        /// give (4,2,9,1).
        /// </summary>
        private static unsafe MathLib.vector3d* Max(MathLib.vector3d* a, MathLib.vector3d* v0, MathLib.vector3d* v1)
        {
            Module1.InitVector3d(a, Module1.MaxFloat(*((float*)(v0)), *((float*)(v1))), Module1.MaxFloat(*((float*)(((byte*)v0 + 4))), *((float*)(((byte*)v1 + 4)))), Module1.MaxFloat(*((float*)(((byte*)v0 + 8))), *((float*)(((byte*)v1 + 8)))), 1);
            return a;
        }
        
        private static float Max(float v0, float v1)
        {
            return Module1.MaxFloat(v0, v1);
        }
        
        /// <summary>
        /// Component-wise minimum with the same float layout. For example, (0,2,9,1) and (4,1,3,0)
        /// give (0,1,3,0).
        /// </summary>
        private static unsafe MathLib.Color4* Min(MathLib.Color4* a, MathLib.Color4* v0, MathLib.Color4* v1)
        {
            Module1.SetColor4Rgba(a, Module1.MinFloat(*((float*)(v0)), *((float*)(v1))), Module1.MinFloat(*((float*)(((byte*)v0 + 4))), *((float*)(((byte*)v1 + 4)))), Module1.MinFloat(*((float*)(((byte*)v0 + 8))), *((float*)(((byte*)v1 + 8)))), Module1.MinFloat(*((float*)(((byte*)v0 + 12))), *((float*)(((byte*)v1 + 12)))));
            return a;
        }
        
        /// <summary>
        /// Three-component minimum with the fourth component written as 1.
        /// </summary>
        private static unsafe MathLib.vector3d* Min(MathLib.vector3d* a, MathLib.vector3d* v0, MathLib.vector3d* v1)
        {
            Module1.InitVector3d(a, Module1.MinFloat(*((float*)(v0)), *((float*)(v1))), Module1.MinFloat(*((float*)(((byte*)v0 + 4))), *((float*)(((byte*)v1 + 4)))), Module1.MinFloat(*((float*)(((byte*)v0 + 8))), *((float*)(((byte*)v1 + 8)))), 1);
            return a;
        }
        
        private static float Min(float v0, float v1)
        {
            return Module1.MinFloat(v0, v1);
        }
                
        #endregion

    }
}
