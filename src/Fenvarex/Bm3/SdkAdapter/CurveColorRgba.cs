/*
 * Wraps a native channel map used for RGBA colour curves. Keyframe count, keyframe removal and
 * timeline panel state are all read or written through Module1 calls on the map that CurrentImpl
 * resolves. That map is either an external one installed by SetImpl or an owned temporary, and
 * Impl prefers the external one. Serialization writes the keyframe array as an XML stream,
 * followed by the two timeline values. Either disposal path frees only the temporary map.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.IO;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class CurveColorRgba: ISerializable, System.IDisposable
    {

        /// <summary>
        /// Installed by SetImpl. Dispose and ReleaseTempImpl leave this map untouched, so whoever
        /// supplied it must keep it alive while this wrapper uses it.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        private unsafe Engine.Editor.ChannelMap* impl_;

        /// <summary>
        /// An owned map that is used only while impl_ is null. ReleaseTempImpl destroys it and
        /// clears this field.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        private unsafe Engine.Editor.ChannelMap* temp_impl_;

        /// <summary>
        /// Both branches end in ReleaseTempImpl, so explicit disposal and finalization release the
        /// same owned temporary.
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

        ~CurveColorRgba()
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
        /// Returns impl_ if it is set, otherwise temp_impl_, otherwise null. Every native call in
        /// the class reaches the map through this method via CurrentImpl.
        /// </summary>
        public unsafe void* Impl()
        {
            Engine.Editor.ChannelMap* current = this.impl_;
            if ((current == null)) {
                current = this.temp_impl_;
            }
            return current;
        }

        /// <summary>
        /// Destroys any owned temporary before switching to the external map, so the temporary is
        /// not leaked. Passing null makes later calls resolve to a temp_impl_ that is now null.
        /// </summary>
        public unsafe void SetImpl(void* i)
        {
            this.ReleaseTempImpl();
            this.impl_ = ((Engine.Editor.ChannelMap*)(i));
        }

        #endregion

        #region Member Access
        
        /// <summary>
        /// Hands the index to the native map without range checking it first.
        /// </summary>
        public unsafe void Remove(int index)
        {
            Module1.RemoveChannelKeyframe(this.CurrentImpl(), index);
        }

        #endregion
        
        #region Attribute Access
        
        /// <summary>
        /// Read from the native map on every access, so the count reflects Remove immediately.
        /// </summary>
        [XmlIgnore()]
        public unsafe int KeyframeCount
        {
            get
            {
                return Module1.GetChannelMapCount(this.CurrentImpl());
            }
        }

        /// <summary>
        /// Clearing the field makes later calls, such as the finalizer running after Dispose, do
        /// nothing.
        /// </summary>
        protected unsafe void ReleaseTempImpl()
        {
            if ((this.temp_impl_ != null)) {
                Engine.Editor.ChannelMap* temp = this.temp_impl_;
                if ((temp != null)) {
                    Module1.DestroyChannelMap(temp, 1u);
                }
                this.temp_impl_ = null;
            }
        }
        
        protected unsafe Engine.Editor.ChannelMap* CurrentImpl()
        {
            return ((Engine.Editor.ChannelMap*)(this.Impl()));
        }
        
        #endregion
        
        #region Serialization Access
        
        /// <summary>
        /// Serializes the keyframe array into a memory stream and stores the stream itself under
        /// KeyFrameArray. The position is rewound to 0 so a reader starts at the first byte rather
        /// than at the end of what was written.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            MemoryStream stream = new MemoryStream();
            XmlSerializer serializer = new XmlSerializer(typeof(KeyframeColorRgba[]));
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
                return Module1.IsChannelTimelineExpanded(this.CurrentImpl());
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetChannelTimelineExpanded(this.CurrentImpl(), value);
            }
        }

        public unsafe int TimelinePanelHeight
        {
            get
            {
                return Module1.GetChannelTimelinePanelHeight(this.CurrentImpl());
            }
            set {
                Module1.SetChannelTimelinePanelHeight(this.CurrentImpl(), value);
            }
        }

        #endregion

        #region Components

        /// <summary>
        /// Takes the component-wise maximum of two Color4 values, read as floats at byte offsets 0,
        /// 4, 8 and 12, writes it into a and returns a. For example, (1,5,2,0.3) and (3,4,2,0.7)
        /// give (3,5,2,0.7).
        /// </summary>
        private static unsafe MathLib.Color4* Max(MathLib.Color4* a, MathLib.Color4* v0, MathLib.Color4* v1)
        {
            Module1.SetColor4Rgba(a, Module1.MaxFloat(*((float*)(v0)), *((float*)(v1))), Module1.MaxFloat(*((float*)(((byte*)v0 + 4))), *((float*)(((byte*)v1 + 4)))), Module1.MaxFloat(*((float*)(((byte*)v0 + 8))), *((float*)(((byte*)v1 + 8)))), Module1.MaxFloat(*((float*)(((byte*)v0 + 12))), *((float*)(((byte*)v1 + 12)))));
            return a;
        }
        
        /// <summary>
        /// Takes the maximum of the first three floats only and writes 1 as the fourth component.
        /// For example, (1,5,2) and (3,4,2) give (3,5,2,1).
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
        /// Uses the same layout as the Color4 Max but keeps the smaller component. For example,
        /// (1,5,2,0.3) and (3,4,2,0.7) give (1,4,2,0.3).
        /// </summary>
        private static unsafe MathLib.Color4* Min(MathLib.Color4* a, MathLib.Color4* v0, MathLib.Color4* v1)
        {
            Module1.SetColor4Rgba(a, Module1.MinFloat(*((float*)(v0)), *((float*)(v1))), Module1.MinFloat(*((float*)(((byte*)v0 + 4))), *((float*)(((byte*)v1 + 4)))), Module1.MinFloat(*((float*)(((byte*)v0 + 8))), *((float*)(((byte*)v1 + 8)))), Module1.MinFloat(*((float*)(((byte*)v0 + 12))), *((float*)(((byte*)v1 + 12)))));
            return a;
        }
        
        /// <summary>
        /// Takes the three-component minimum and writes 1 as the fourth component.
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
