// Stand-in for the renderer the effect runtime draws with: NOT a real renderer. It draws nothing; it keeps the matrices and texture it is given and counts the draw calls it receives.
using Fenvarex.Dnml;
using Fenvarex.G3d;

namespace Fenvarex.Bm3.SdkAdapter.StandInRuntime
{
    /// <summary>
    /// Hand one to DrawInfo; the stand-in runtime sends it its draw calls.
    /// </summary>
    public sealed class Renderer : RendererInterface {
        public int VertexArrayDrawCount { get; private set; }
        public int VertexCount { get; private set; }
        public string BoundTexture { get; private set; }
        public matrix44 ModelPoseInverseMatrix { get; private set; }
        public matrix44 ViewMatrix { get; private set; }

        internal void SetMatrices(matrix44 model_pose_inverse_matrix, matrix44 view_matrix) {
            ModelPoseInverseMatrix = model_pose_inverse_matrix;
            ViewMatrix = view_matrix;
        }

        internal void BindTexture(string picture_name) {
            BoundTexture = picture_name;
        }

        internal void DrawVertexArray(int vertex_count) {
            VertexArrayDrawCount += 1;
            VertexCount += vertex_count;
        }
    }
}
