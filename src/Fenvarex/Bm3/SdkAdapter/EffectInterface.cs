/*
 * Defines the contract to an effect runtime: a system object is set up and torn down, supplies a
 * resource manager, creates and releases effects built from ResIdeNode data, and reports draw and
 * memory counters, while each effect is advanced by Update and rendered by Draw.
 */
using System;

namespace Fenvarex.Bm3.SdkAdapter
{
    public interface EffectSystemInterface : IDisposable {
        void InitializeSystem();
        void FinalizeSystem();
        ResourceManagerInterface ResourceManagerInstance();
        EffectInterface CreateEffect( ResIdeNode res );
        void ReleaseEffect(EffectInterface e);

        void SetRandomSeed(int seed);

        void ResetProfile();
        int Profile_Draw_VertexProcessCount{
            get;
        }
        /// <summary>
        /// Unlike the other counters this one is an array, so its length and what each index counts
        /// are left to the implementation.
        /// </summary>
        int[] Profile_Draw_PrimitiveProcessCount{
            get;
        }
        int Profile_Draw_TextureSwitchCount{
            get;
        }
        int Profile_Draw_ShaderSwitchCount{
            get;
        }
        int Profile_Draw_VertexArrayDrawCount{
            get;
        }
        int Profile_Memory_AllocatedSize{
            get;
        }

    }
    public interface EffectInterface:IDisposable {
        void Update();
        void Draw(DrawInfo draw_info);
    }
}
