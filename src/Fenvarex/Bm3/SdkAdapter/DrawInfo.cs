using Fenvarex.Bm3;
using Fenvarex.G3d;
using Fenvarex.Dnml;
using System;

namespace Fenvarex.Bm3.SdkAdapter
{
    /// <summary>
    /// Provide matrix multipllier and drawing utility.
    /// </summary>
    public class DrawInfo : System.IDisposable
    {
        /// <summary>
        /// Stored as given and returned unchanged by ModelPoseInverseMatrix; this class never
        /// multiplies the two matrices itself.
        /// </summary>
        matrix44 model_pose_inverse_matrix_;
        matrix44 view_matrix_;

        RendererInterface renderer_;

        /// <summary>
        /// Initializes a new instance of the DrawInfo class. 
        /// </summary>
        public DrawInfo(RendererInterface renderer, matrix44 model_pose_inverse_matrix, matrix44 view_matrix)
        {
            // The renderer is only held, not owned: Dispose releases nothing, so the caller keeps
            // it alive for as long as this object is used.
            renderer_ = renderer;
            model_pose_inverse_matrix_ = model_pose_inverse_matrix;
            view_matrix_ = view_matrix;
        }

        /// <summary>
        /// The finalizer only keeps the dispose pattern in shape; this class owns no native memory,
        /// so there is nothing to free.
        /// </summary>
        ~DrawInfo()
        {
            Dispose(false);
        }

        /// <summary>
        /// Can multiply the inverse matrix of model pose. 
        /// Return the conversion matrix of model coordinates to view coordinates.
        /// </summary>
        public matrix44 ModelPoseInverseMatrix()
        {
            return model_pose_inverse_matrix_;
        }

        /// <summary>
        /// Can multiply the view pose inverse matrix. 
        /// Return the conversion matrix of world coordinates to shader coordinates.
        /// </summary>
        public matrix44 ViewMatrix()
        {
            return view_matrix_;
        }

        /// <summary>
        /// Get the renderer required for drawing shader.
        /// </summary>
        public RendererInterface Renderer()
        {
            return renderer_;
        }

        /// <summary>
        /// Derived from the System.IDisposable interface.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// Derived from the System.IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once Dispose has run, the finalizer has nothing left to do, so it is skipped.
            GC.SuppressFinalize(this);
        }
    }
};
