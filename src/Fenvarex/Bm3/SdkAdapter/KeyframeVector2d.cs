/*
 * Owns one native curve keyframe, which holds a frame, an id and three element slots of slopes and
 * interpolation types, plus a vector value. The keyframe is allocated by the constructor and freed
 * on disposal. Its properties read and write native memory directly. The scalar slope and type
 * setters spread one value over all three slots, and their getters read slot 0. The Element arrays
 * expose each slot. GetObjectData stores the vector, both views and the frame.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    public class KeyframeVector2d: System.IDisposable
    {
        
        /// <summary>
        /// Allocated in the constructor and owned here. Once DisposeNative clears it, no property
        /// may be used, because each one dereferences it.
        /// </summary>
        [NonSerialized()]
        [XmlIgnore()]
        public unsafe Engine.Editor.CurveMap.KeyframeWithFrame* impl_;

        /// <summary>
        /// Allocates and resets the keyframe this wrapper owns (frame 0, id -1).
        /// </summary>
        public unsafe KeyframeVector2d()
        {
            impl_ = (Engine.Editor.CurveMap.KeyframeWithFrame*)Module1.OperatorNew((uint)sizeof(Engine.Editor.CurveMap.KeyframeWithFrame));
            Module1.ResetCurveKeyframe(impl_);
        }
        
        /// <summary>
        /// Both branches reach DisposeNative, so the keyframe is freed whether the object is
        /// disposed or finalized.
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
            // Prevents the finalizer from deleting again after an explicit Dispose.
            GC.SuppressFinalize(this);
        }

        ~KeyframeVector2d()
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
            // Cleared so the object does not keep pointing at memory that has been released.
            this.impl_ = null;
        }

        #region Implementation

        public unsafe void* Impl()
        {
            return this.impl_;
        }

        #endregion

        public unsafe Fenvarex.Dnml.vector3d Value
        {
            get
            {
                // The getter reads four floats at byte offsets 0, 4, 8 and 12 of the keyframe's
                // vector buffer as X, Y, Z and W. The setter writes all four back through
                // InitVector3d, W included.
                return new Fenvarex.Dnml.vector3d(*((float*)(Module1.GetCurveKeyframeVector(((Engine.CurveKeyframeBuffer*)(this.impl_))))), *((float*)(((byte*)Module1.GetCurveKeyframeVector(((Engine.CurveKeyframeBuffer*)(this.impl_))) + 4))), *((float*)(((byte*)Module1.GetCurveKeyframeVector(((Engine.CurveKeyframeBuffer*)(this.impl_))) + 8))), *((float*)(((byte*)Module1.GetCurveKeyframeVector(((Engine.CurveKeyframeBuffer*)(this.impl_))) + 12))));
            }
            set { Module1.InitVector3d(Module1.GetCurveKeyframeVector((Engine.CurveKeyframeBuffer*)(this.impl_)), value.X, value.Y, value.Z, value.W); }
        }
        
        [XmlAttribute("SlopeR")]
        public unsafe float SlopeR
        {
            get
            {
                // Reports only slot 0. After ElementSlopeR is set to {2, 5, 7}, this reads 2.
                return Module1.GetCurveKeyframeSecondValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), 0);
            }
            set
            {
                // Loops over three slots, so the same slope replaces every per-element value.
                for (int index = 0; (index != 3); index = (index + 1)) {
                    Module1.SetCurveKeyframeSecondValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), index, value);
                }
            }
        }
        
        [XmlAttribute("SlopeL")]
        public unsafe float SlopeL
        {
            get
            {
                // Reads the first value of slot 0.
                return Module1.GetCurveKeyframeFirstValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), 0);
            }
            set
            {
                // Copies one first value into all three slots.
                for (int index = 0; (index != 3); index = (index + 1)) {
                    Module1.SetCurveKeyframeFirstValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), index, value);
                }
            }
        }
        
        [XmlAttribute("KeyframeType")]
        public unsafe KeyframeTypeConst KeyframeType
        {
            get
            {
                // Slot 0's interpolation type stands for the keyframe as a whole.
                return ((KeyframeTypeConst)(Module1.GetCurveKeyframeType(((Engine.CurveKeyframeBuffer*)(this.impl_)), 0)));
            }
            set
            {
                // All three slots receive the same interpolation type.
                for (int index = 0; (index != 3); index = (index + 1)) {
                    Module1.SetCurveKeyframeType(((Engine.CurveKeyframeBuffer*)(this.impl_)), index, ((Engine.KeyframeTypeConst)(value)));
                }
            }
        }
        
        /// <summary>
        /// The count here is 3, unlike the colour keyframes, and it matches the bound used by every
        /// Element property.
        /// </summary>
        [XmlIgnore()]
        public int ValueValueElementCount
        {
            get
            {
                return 3;
            }
        }
        
        [XmlAttribute("ElementSlopeR")]
        public unsafe float[] ElementSlopeR
        {
            get
            {
                int index;
                float[] collectionItem = null;
                // Returns a new three-entry array on each call. Edits to it are not written back
                // until it is assigned.
                collectionItem = new float[3];
                for (index = 0; (index != 3); index = (index + 1)) {
                    collectionItem[index] = Module1.GetCurveKeyframeSecondValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), index);
                }
                float[] scalar = collectionItem;
                return scalar;
            }
            set {
                // Null is ignored. At most three entries are written, so {0.4} changes slot 0
                // alone and a four-entry array drops its last entry.
                if ((value != null)) {
                    int index;
                    int endIndex = Module1.MinInt(value.Length, 3);
                    for (index = 0; (index != endIndex); index = (index + 1)) {
                        Module1.SetCurveKeyframeSecondValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), index, value[index]);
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
                collectionItem = new float[3];
                for (index = 0; (index != 3); index = (index + 1)) {
                    // Builds the first-value array slot by slot, mirroring ElementSlopeR.
                    collectionItem[index] = Module1.GetCurveKeyframeFirstValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), index);
                }
                float[] scalar = collectionItem;
                return scalar;
            }
            set {
                // A null array is skipped, and min(length, 3) slots are updated from slot 0
                // onward.
                if ((value != null)) {
                    int index;
                    int endIndex = Module1.MinInt(value.Length, 3);
                    for (index = 0; (index != endIndex); index = (index + 1)) {
                        Module1.SetCurveKeyframeFirstValue(((Engine.CurveKeyframeBuffer*)(this.impl_)), index, value[index]);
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
                collectionItem = new KeyframeTypeConst[3];
                for (index = 0; (index != 3); index = (index + 1)) {
                    // Each slot's engine type is cast to the managed enum.
                    collectionItem[index] = ((KeyframeTypeConst)(Module1.GetCurveKeyframeType(((Engine.CurveKeyframeBuffer*)(this.impl_)), index)));
                }
                KeyframeTypeConst[] scalar = collectionItem;
                return scalar;
            }
            set {
                // A null array is skipped, and shorter arrays leave the later slots' types as they
                // were.
                if ((value != null)) {
                    int index;
                    int endIndex = Module1.MinInt(value.Length, 3);
                    for (index = 0; (index != endIndex); index = (index + 1)) {
                        Module1.SetCurveKeyframeType(((Engine.CurveKeyframeBuffer*)(this.impl_)), index, ((Engine.KeyframeTypeConst)(value[index])));
                    }
                }
            }
        }
        
        [XmlAttribute("Frame")]
        public unsafe float Frame
        {
            get
            {
                // Frame and Id sit on the keyframe struct itself, not in the element buffer.
                return this.impl_->m_frame;
            }
            set
            {
                this.impl_->m_frame = value;
            }
        }
        
        /// <summary>
        /// Excluded from XML and from GetObjectData, so the id does not survive serialization.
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
            // Saves the vector, the three per-element arrays, the slot-0 scalar views and the
            // frame. The id is not saved.
            info.AddValue("Value", this.Value, typeof(Fenvarex.Dnml.vector3d));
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
