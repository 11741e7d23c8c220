/*
 * Owns one native channel keyframe, which holds a frame, an id and a four-slot buffer of colour,
 * slopes and interpolation types. The buffer is allocated in the constructor and freed on
 * disposal. Properties read and write the native memory directly rather than keeping managed
 * copies. The scalar SlopeR, SlopeL and KeyframeType setters write the same value to all four
 * slots, and their getters read only slot 0. The Element array properties reach each slot
 * individually. GetObjectData records both views together with the frame.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    public class KeyframeColorRgb: System.IDisposable
    {
        
        /// <summary>
        /// Allocated by the constructor and owned by this object. Every property dereferences it,
        /// so none of them may be used after Dispose sets it to null.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        public unsafe Engine.Editor.ChannelMap.KeyframeWithFrame* impl_;

        /// <summary>
        /// Allocates and resets the keyframe this wrapper owns (frame 0, id -1).
        /// </summary>
        public unsafe KeyframeColorRgb()
        {
            impl_ = (Engine.Editor.ChannelMap.KeyframeWithFrame*)Module1.OperatorNew((uint)sizeof(Engine.Editor.ChannelMap.KeyframeWithFrame));
            Module1.ResetChannelKeyframe(impl_);
        }
        
        /// <summary>
        /// Both branches delete the keyframe, so a wrapper that is never disposed still frees its
        /// native memory when it is finalized.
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
            // Stops the finalizer from running DisposeNative again on an object that has already
            // been released.
            GC.SuppressFinalize(this);
        }

        ~KeyframeColorRgb()
        {
            Dispose(false);
        }
        
        private void DisposeManaged()
        {
            DisposeNative();
        }
        
        private unsafe void DisposeNative()
        {
            Module1.delete(this.impl_);
            // Cleared after delete so the object no longer holds the freed address.
            this.impl_ = null;
        }

        #region Implementation

        public unsafe void* Impl()
        {
            return this.impl_;
        }

        #endregion

        /// <summary>
        /// The getter reads four floats at byte offsets 0, 4, 8 and 12 of the colour buffer as R,
        /// G, B and A, fetching the buffer pointer once per component. The setter writes them back
        /// in the same order through SetColor4Rgba.
        /// </summary>
        public unsafe Fenvarex.Dnml.color_rgba Value
        {
            get
            {
                return new Fenvarex.Dnml.color_rgba(*((float*)(Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))))), *((float*)(((byte*)Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))) + 4))), *((float*)(((byte*)Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))) + 8))), *((float*)(((byte*)Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))) + 12))));
            }
            set { Module1.SetColor4Rgba(Module1.GetChannelKeyframeColor((Engine.ChannelKeyframeBuffer*)(this.impl_)), value.R, value.G, value.B, value.A); }
        }
        
        [XmlAttribute("SlopeR")]
        public unsafe float SlopeR
        {
            get
            {
                // Only slot 0 is reported. After ElementSlopeR is set to {1, 2, 3, 4}, this
                // returns 1.
                return Module1.GetChannelKeyframeSecondValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), 0);
            }
            set
            {
                // Writes one value into all four slots, replacing any per-element slopes set
                // earlier.
                for (int index = 0; (index != 4); index = (index + 1)) {
                    Module1.SetChannelKeyframeSecondValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index, value);
                }
            }
        }
        
        [XmlAttribute("SlopeL")]
        public unsafe float SlopeL
        {
            get
            {
                // Reports only slot 0 of the first values, which mirrors SlopeR's reading of the
                // second values.
                return Module1.GetChannelKeyframeFirstValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), 0);
            }
            set
            {
                for (int index = 0; (index != 4); index = (index + 1)) {
                    Module1.SetChannelKeyframeFirstValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index, value);
                }
            }
        }
        
        [XmlAttribute("KeyframeType")]
        public unsafe KeyframeTypeConst KeyframeType
        {
            get
            {
                // The type of slot 0 stands in for the whole keyframe. Differing types set through
                // ElementKeyframeType are not visible here.
                return ((KeyframeTypeConst)(Module1.GetChannelKeyframeType(((Engine.ChannelKeyframeBuffer*)(this.impl_)), 0)));
            }
            set
            {
                // Applies the same interpolation type to all four slots.
                for (int index = 0; (index != 4); index = (index + 1)) {
                    Module1.SetChannelKeyframeType(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index, ((Engine.KeyframeTypeConst)(value)));
                }
            }
        }
        
        /// <summary>
        /// The number of per-element slots, matching the 4 used by every Element array property.
        /// </summary>
        [XmlIgnore()]
        public int ValueValueElementCount
        {
            get
            {
                return 4;
            }
        }
        
        [XmlAttribute("ElementSlopeR")]
        public unsafe float[] ElementSlopeR
        {
            get
            {
                int index;
                float[] collectionItem = null;
                // A new array is built on each get. Editing the returned array changes nothing in
                // the native keyframe until the array is assigned back.
                collectionItem = new float[4];
                for (index = 0; (index != 4); index = (index + 1)) {
                    collectionItem[index] = Module1.GetChannelKeyframeSecondValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index);
                }
                float[] scalar = collectionItem;
                return scalar;
            }
            set {
                // Null is ignored. At most four entries are written, so {0.1, 0.2} updates slots 0
                // and 1, leaves slots 2 and 3 unchanged, and any entries beyond four are dropped.
                if ((value != null)) {
                    int index;
                    int endIndex = Module1.MinInt(value.Length, 4);
                    for (index = 0; (index != endIndex); index = (index + 1)) {
                        Module1.SetChannelKeyframeSecondValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index, value[index]);
                    }
                }
            }
        }
        
        [XmlAttribute("ElementSlopeL")]
        public unsafe float[] ElementSlopeL
        {
            get
            {
                int index;
                float[] collectionItem = null;
                collectionItem = new float[4];
                for (index = 0; (index != 4); index = (index + 1)) {
                    // Fills a fresh four-element array from the first values, just as
                    // ElementSlopeR does from the second values.
                    collectionItem[index] = Module1.GetChannelKeyframeFirstValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index);
                }
                float[] scalar = collectionItem;
                return scalar;
            }
            set {
                // Follows the same rules as ElementSlopeR: a null array is skipped and a shorter
                // one overwrites only its own length.
                if ((value != null)) {
                    int index;
                    int endIndex = Module1.MinInt(value.Length, 4);
                    for (index = 0; (index != endIndex); index = (index + 1)) {
                        Module1.SetChannelKeyframeFirstValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index, value[index]);
                    }
                }
            }
        }
        
        [XmlAttribute("ElementKeyframeType")]
        public unsafe KeyframeTypeConst[] ElementKeyframeType
        {
            get
            {
                int index;
                KeyframeTypeConst[] collectionItem = null;
                collectionItem = new KeyframeTypeConst[4];
                for (index = 0; (index != 4); index = (index + 1)) {
                    // Each slot's native type is cast to the managed KeyframeTypeConst enum.
                    collectionItem[index] = ((KeyframeTypeConst)(Module1.GetChannelKeyframeType(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index)));
                }
                KeyframeTypeConst[] scalar = collectionItem;
                return scalar;
            }
            set {
                // A null array is skipped, and a two-entry array leaves slots 2 and 3 with their
                // previous types.
                if ((value != null)) {
                    int index;
                    int endIndex = Module1.MinInt(value.Length, 4);
                    for (index = 0; (index != endIndex); index = (index + 1)) {
                        Module1.SetChannelKeyframeType(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index, ((Engine.KeyframeTypeConst)(value[index])));
                    }
                }
            }
        }
        
        [XmlAttribute("Frame")]
        public unsafe float Frame
        {
            get
            {
                // Frame and Id are fields of the keyframe struct itself, outside the per-element
                // buffer.
                return this.impl_->m_frame;
            }
            set
            {
                this.impl_->m_frame = value;
            }
        }
        
        /// <summary>
        /// Excluded from XML and from GetObjectData, so the id is not saved with the keyframe.
        /// </summary>
        [XmlIgnore()]
        public unsafe int Id
        {
            get
            {
                return this.impl_->m_id;
            }
            set
            {
                this.impl_->m_id = value;
            }
        }
        
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            // Writes the full colour, then the three per-element arrays, then the slot-0 scalar
            // views and the frame. The id is not written.
            info.AddValue("Value", this.Value, typeof(Fenvarex.Dnml.color_rgba));
            info.AddValue("ElementSlopeR", this.ElementSlopeR, this.ElementSlopeR.GetType());
            info.AddValue("ElementSlopeL", this.ElementSlopeL, this.ElementSlopeL.GetType());
            info.AddValue("ElementKeyframeType", this.ElementKeyframeType, this.ElementKeyframeType.GetType());
            info.AddValue("SlopeR", this.SlopeR);
            info.AddValue("SlopeL", this.SlopeL);
            info.AddValue("KeyframeType", this.KeyframeType, this.KeyframeType.GetType());
            info.AddValue("Frame", this.Frame);
        }
    }
}
