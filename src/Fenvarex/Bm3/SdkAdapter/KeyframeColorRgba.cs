/*
 * Owns one native channel keyframe with a frame, an id and four element slots covering colour
 * value, slopes and interpolation type. The keyframe is allocated by the constructor and released
 * on disposal. Every property goes straight to native memory, and the getters build new values on
 * each call. The scalar slope and type setters broadcast one value to all four slots, while their
 * getters return slot 0. The Element arrays read and write each slot. GetObjectData saves the
 * colour, both views and the frame.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    public class KeyframeColorRgba: System.IDisposable
    {
        
        /// <summary>
        /// Owned by this object from construction until DisposeNative deletes it and sets it to
        /// null. After that point, every property would dereference null.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        public unsafe Engine.Editor.ChannelMap.KeyframeWithFrame* impl_;

        /// <summary>
        /// Allocates and resets the keyframe this wrapper owns (frame 0, id -1).
        /// </summary>
        public unsafe KeyframeColorRgba()
        {
            impl_ = (Engine.Editor.ChannelMap.KeyframeWithFrame*)Module1.OperatorNew((uint)sizeof(Engine.Editor.ChannelMap.KeyframeWithFrame));
            Module1.ResetChannelKeyframe(impl_);
        }
        
        /// <summary>
        /// Whichever path runs, DisposeNative deletes the keyframe, so finalization alone still
        /// frees the native memory.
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
            // Keeps the finalizer from running the delete path a second time once Dispose has
            // already released the keyframe.
            GC.SuppressFinalize(this);
        }

        ~KeyframeColorRgba()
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
            // Nulling the pointer prevents the object from keeping the address of freed memory.
            this.impl_ = null;
        }

        #region Implementation

        public unsafe void* Impl()
        {
            return this.impl_;
        }

        #endregion

        public unsafe Fenvarex.Dnml.color_rgba Value
        {
            get
            {
                // The getter builds the colour from four floats at offsets 0, 4, 8 and 12 of the
                // native colour buffer, read as R, G, B and A. The setter writes R, G, B and A
                // back with SetColor4Rgba.
                return new Fenvarex.Dnml.color_rgba(*((float*)(Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))))), *((float*)(((byte*)Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))) + 4))), *((float*)(((byte*)Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))) + 8))), *((float*)(((byte*)Module1.GetChannelKeyframeColor(((Engine.ChannelKeyframeBuffer*)(this.impl_))) + 12))));
            }
            set { Module1.SetColor4Rgba(Module1.GetChannelKeyframeColor((Engine.ChannelKeyframeBuffer*)(this.impl_)), value.R, value.G, value.B, value.A); }
        }
        
        [XmlAttribute("SlopeR")]
        public unsafe float SlopeR
        {
            get
            {
                // Returns the second value of slot 0 only. With per-element slopes {0.5, 1, 1, 1},
                // this reads 0.5.
                return Module1.GetChannelKeyframeSecondValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), 0);
            }
            set
            {
                // Overwrites all four slots with the same slope.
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
                // Reads the first value of slot 0 only.
                return Module1.GetChannelKeyframeFirstValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), 0);
            }
            set
            {
                // Overwrites the first value in every one of the four slots.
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
                // Returns slot 0's interpolation type as representative of the keyframe.
                return ((KeyframeTypeConst)(Module1.GetChannelKeyframeType(((Engine.ChannelKeyframeBuffer*)(this.impl_)), 0)));
            }
            set
            {
                // Sets all four slots to the same interpolation type.
                for (int index = 0; (index != 4); index = (index + 1)) {
                    Module1.SetChannelKeyframeType(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index, ((Engine.KeyframeTypeConst)(value)));
                }
            }
        }
        
        /// <summary>
        /// Matches the four slots that every Element array property walks.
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
                // A fresh four-entry array is filled from native memory on each call. Changing it
                // has no effect unless it is assigned back.
                collectionItem = new float[4];
                for (index = 0; (index != 4); index = (index + 1)) {
                    collectionItem[index] = Module1.GetChannelKeyframeSecondValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index);
                }
                float[] scalar = collectionItem;
                return scalar;
            }
            set {
                // Null input does nothing. The number of writes is min(length, 4), so a
                // three-entry array leaves slot 3 unchanged and a five-entry array ignores its
                // last entry.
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
                    // Copies slot by slot into a new array, in the same way as ElementSlopeR.
                    collectionItem[index] = Module1.GetChannelKeyframeFirstValue(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index);
                }
                float[] scalar = collectionItem;
                return scalar;
            }
            set {
                // A null array is skipped, and a short array updates only the leading slots.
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
                    // Each slot's engine type is converted to the managed enum.
                    collectionItem[index] = ((KeyframeTypeConst)(Module1.GetChannelKeyframeType(((Engine.ChannelKeyframeBuffer*)(this.impl_)), index)));
                }
                KeyframeTypeConst[] scalar = collectionItem;
                return scalar;
            }
            set {
                // A null array is skipped, and at most four types are applied starting from slot
                // 0.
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
                // Stored directly on the keyframe struct, alongside the id.
                return this.impl_->m_frame;
            }
            set
            {
                this.impl_->m_frame = value;
            }
        }
        
        /// <summary>
        /// Neither XML nor GetObjectData includes the id.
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
            // Writes the colour, the per-element arrays, the slot-0 scalars and the frame, but not
            // the id.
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
