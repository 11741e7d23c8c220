using System;
using Fenvarex.Bm3.SdkAdapter.StandInRuntime;

namespace Fenvarex.Bm3.SdkAdapter
{
    /// <summary>
    /// One effect of an EffectSystem, made from one node. Hand it back through the system's
    /// ReleaseEffect; after that it can no longer be updated or drawn.
    /// </summary>
    public sealed class Effect : EffectInterface {
        private readonly EffectRuntime runtime_;
        private EffectInstance instance_;

        internal Effect(EffectRuntime runtime, ResIdeNode res) {
            runtime_ = runtime;
            instance_ = runtime.CreateInstance(res);
        }

        /// <summary>
        /// Advances the effect one frame.
        /// </summary>
        public void Update() {
            runtime_.Update(Instance());
        }

        /// <summary>
        /// Has the runtime draw the effect with draw_info's renderer and matrices.
        /// </summary>
        public void Draw(DrawInfo draw_info) {
            runtime_.Draw(Instance(), draw_info.Renderer(), draw_info.ModelPoseInverseMatrix(), draw_info.ViewMatrix());
        }

        public void Dispose() {
            if (instance_ != null) {
                runtime_.ReleaseInstance(instance_);
                instance_ = null;
            }
        }

        private EffectInstance Instance() {
            if (instance_ == null) {
                throw new ObjectDisposedException(nameof(Effect));
            }
            return instance_;
        }
    }
}
