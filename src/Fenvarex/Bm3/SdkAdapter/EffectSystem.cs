using System;
using System.Collections.Generic;
using Fenvarex.Bm3.SdkAdapter.StandInRuntime;

namespace Fenvarex.Bm3.SdkAdapter
{
    /// <summary>
    /// The effect system the editor previews with. The runtime behind it is the stand-in under
    /// stubs/EffectRuntime, not the real effect runtime.
    /// </summary>
    public sealed class EffectSystem : EffectSystemInterface {
        private readonly EffectRuntime runtime_ = new EffectRuntime();
        private readonly ResourceManager resource_manager_;
        /// <summary>
        /// Effects made by CreateEffect and not yet handed back through ReleaseEffect.
        /// </summary>
        private readonly List<Effect> effects_ = new List<Effect>();

        public EffectSystem() {
            resource_manager_ = new ResourceManager(runtime_);
        }

        public void InitializeSystem() {
            runtime_.Start();
        }

        /// <summary>
        /// Releases the effects still alive, then stops the runtime. Does nothing when the system
        /// is not running, so Dispose after FinalizeSystem is harmless.
        /// </summary>
        public void FinalizeSystem() {
            if (!runtime_.IsRunning) {
                return;
            }
            foreach (Effect effect in effects_) {
                effect.Dispose();
            }
            effects_.Clear();
            runtime_.Stop();
        }

        public void Dispose() {
            FinalizeSystem();
        }

        public ResourceManagerInterface ResourceManagerInstance() {
            return resource_manager_;
        }

        public EffectInterface CreateEffect( ResIdeNode res ) {
            Effect effect = new Effect(runtime_, res);
            effects_.Add(effect);
            return effect;
        }

        public void ReleaseEffect(EffectInterface e) {
            effects_.Remove((Effect)e);
            e.Dispose();
        }

        /// <summary>
        /// Effects created afterwards start from this seed.
        /// </summary>
        public void SetRandomSeed(int seed) {
            runtime_.RandomSeed = seed;
        }

        /// <summary>
        /// Clears the draw counters; Profile_Memory_AllocatedSize is what is allocated now and is
        /// not a counter.
        /// </summary>
        public void ResetProfile() {
            runtime_.ResetProfile();
        }

        public int Profile_Draw_VertexProcessCount{
            get { return runtime_.VertexProcessCount; }
        }

        /// <summary>
        /// A copy, one slot per EmitterTypeConst value.
        /// </summary>
        public int[] Profile_Draw_PrimitiveProcessCount{
            get { return (int[])runtime_.PrimitiveProcessCount.Clone(); }
        }

        public int Profile_Draw_TextureSwitchCount{
            get { return runtime_.TextureSwitchCount; }
        }

        public int Profile_Draw_ShaderSwitchCount{
            get { return runtime_.ShaderSwitchCount; }
        }

        public int Profile_Draw_VertexArrayDrawCount{
            get { return runtime_.VertexArrayDrawCount; }
        }

        public int Profile_Memory_AllocatedSize{
            get { return runtime_.AllocatedSize; }
        }
    }
}
