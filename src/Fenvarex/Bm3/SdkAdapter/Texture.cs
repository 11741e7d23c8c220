/*
 * Describes texture animation patterns and wraps a native texture. TexturePattern is a plain
 * serializable record holding a frame count and a rectangle. Texture holds native pointers in a
 * two-slot scheme: impl_ is attached through SetImpl, and only temp_impl_ is destroyed by this
 * class. Pattern removal, the pattern count and the repeat flag all go through CurrentImpl to
 * Module1, and GetObjectData stores the pattern array and the repeat flag by name.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

namespace Fenvarex.Bm3.SdkAdapter
{
    [Serializable]
    public class TexturePattern
    {
        public TexturePattern(int frame_count, float left, float top, float width, float height)
        {
            frame_count_ = frame_count;
            left_ = left;
            top_ = top;
            width_ = width;
            height_ = height;
        }

        /// <summary>
        /// The defaults describe zero frames over the full unit rectangle: origin (0, 0), width 1,
        /// height 1.
        /// </summary>
        public TexturePattern()
        {
            frame_count_ = 0;
            left_ = 0;
            top_ = 0;
            width_ = 1;
            height_ = 1;
        }

        public int FrameCount
        {
            get{return frame_count_;}
            set{frame_count_ = value;}
        }

        public float Left
        {
            get{return left_;}
            set{left_ = value;}
        }
        public float Top
        {
            get{return top_;}
            set{top_ = value;}
        }
        public float Width
        {
            get{return width_;}
            set{width_ = value;}
        }
        public float Height
        {
            get{return height_;}
            set{height_ = value;}
        }

        private int frame_count_;
        private float left_;
        private float top_;
        private float width_;
        private float height_;
    }

    [Serializable]
    public partial class Texture : IDisposable, ISerializable
    {
		[NonSerialized]
		[XmlIgnore]
		private unsafe Engine.Editor.Texture* impl_;
		[NonSerialized]
		[XmlIgnore]
		private unsafe Engine.Editor.Texture* temp_impl_;

		~Texture() {Dispose(false);}
        private void DisposeManaged()
        {
			DoDispose();
		}
        private void DoDispose()
        {
			ReleaseTempImpl();
		}


		public unsafe void* Impl() {
			// Falls back to temp_impl_ when no external pointer is attached, and returns null if
			// neither slot is set.
			return impl_ != null ? impl_ : temp_impl_;
		}
		public unsafe void SetImpl(void* i) {
			// Frees any owned temporary before taking the external pointer, which Texture does not
			// destroy later.
			ReleaseTempImpl();
			impl_ = (Engine.Editor.Texture *)i;
        }

		public unsafe void RemovePattern(int index) 
		{
			Module1.RemoveTexturePattern(CurrentImpl(), index);
		}

		/// <summary>
		/// The count is read from the native texture through GetTexturePatternCount, not from a managed
		/// list.
		/// </summary>
		[XmlIgnore]
		public unsafe int PatternCount
		{
			get 
			{
				return Module1.GetTexturePatternCount(CurrentImpl());
			}
		}
		

        protected unsafe void ReleaseTempImpl()
        {
				if (temp_impl_ != null)
				{
					Module1.DestroyTextureHandle(temp_impl_, 1u);
					// Nulling the field stops a later call from passing the already freed pointer
					// to DestroyTextureHandle a second time.
					temp_impl_ = null;
				}
        }

        protected unsafe Engine.Editor.Texture * CurrentImpl()
        {
			return (Engine.Editor.Texture *)Impl();
		}

	public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
	{   
        // The pattern array is stored directly as TexturePattern[] with no XML step, so
        // TexturePattern has to remain serializable.
        info.AddValue("TexturePatternArray", TexturePatternArray, typeof(TexturePattern[]));   
        info.AddValue("IsRepeatPattern", IsRepeatPattern, typeof(bool));
	}

	public unsafe bool IsRepeatPattern
	{
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		get 
		{
			return Module1.IsTextureRepeatPattern(CurrentImpl());
		}
		[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		set 
		{
			Module1.SetTextureRepeatPattern(CurrentImpl(), value);
		}

	}

        /// <summary>
        /// Both paths reach ReleaseTempImpl, so Dispose and the finalizer free the same native
        /// handle.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing) 
            {
                DisposeManaged();
            }
            else
            {
                DoDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
	}
}
