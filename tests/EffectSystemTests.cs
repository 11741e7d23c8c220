/*
 * Checks EffectSystem's profile counters and effect lifetime using effects made from ResIdeNode
 * objects that have only node type, emitter type and display set. UpdateAndDraw runs a given
 * number of frames, each an Update followed by a Draw with one shared DrawInfo. The tests read the
 * draw counters after a sequence of draws, confirm ResetProfile zeroes them, and follow the memory
 * counter as effects are released one by one and then all together by FinalizeSystem. Hidden or
 * non-emitter nodes must still cause a vertex array draw but process no primitives.
 */
using System;
using Fenvarex.Bm3.SdkAdapter.StandInRuntime;
using Fenvarex.Dnml;
using Xunit;

namespace Fenvarex.Bm3.SdkAdapter.Tests
{
    public class EffectSystemTests
    {
        private static ResIdeNode Node(NodeTypeConst node_type, EmitterTypeConst emitter_type, bool display)
        {
            ResIdeNode node = new ResIdeNode();
            node.Basic_Meta_NodeType = node_type;
            node.Basic_Basic_EmitterType = emitter_type;
            node.Basic_Meta_Display = display;
            return node;
        }

        private static void UpdateAndDraw(EffectInterface effect, int frames)
        {
            // One DrawInfo, built from a new Renderer and two matrix44 values, is reused for every
            // frame and disposed when the loop ends.
            using (DrawInfo info = new DrawInfo(new Renderer(), new matrix44(), new matrix44()))
            {
                for (int i = 0; i < frames; ++i)
                {
                    effect.Update();
                    effect.Draw(info);
                }
            }
        }

        [Fact]
        public void PreviewCountsTheEmitterUnderItsTypeAndReleasesEveryEffect()
        {
            using (ResIdeNode node = Node(NodeTypeConst.EmitterParticle, EmitterTypeConst.Particle, true))
            using (ResIdeNode quad = Node(NodeTypeConst.EmitterQuad, EmitterTypeConst.Quad, true))
            using (EffectSystem system = new EffectSystem())
            {
                node.Blend_Basic_BlendType = BlendTypeConst.SemiAdd;
                quad.Blend_Basic_BlendType = BlendTypeConst.Non;
                system.InitializeSystem();
                EffectInterface drawn = system.CreateEffect(node);
                // The memory after one effect is the unit: the second effect doubles it, and each
                // release takes one unit away.
                int one_effect = system.Profile_Memory_AllocatedSize;
                EffectInterface left_alive = system.CreateEffect(quad);

                // Four draws in total: drawn once, left_alive once, drawn twice more. The four
                // entries of PrimitiveProcessCount add up to 4, and the 16 vertices come to 4 per
                // draw.
                UpdateAndDraw(drawn, 1);
                UpdateAndDraw(left_alive, 1);
                UpdateAndDraw(drawn, 2);

                Assert.Equal(4, system.Profile_Draw_VertexArrayDrawCount);
                Assert.Equal(new[] { 1, 3, 0, 0 }, system.Profile_Draw_PrimitiveProcessCount);
                Assert.Equal(16, system.Profile_Draw_VertexProcessCount);
                // The same picture every time: bound once. The shader switches at the first draw
                // and at each change of blend, not when the particle is drawn again.
                Assert.Equal(1, system.Profile_Draw_TextureSwitchCount);
                Assert.Equal(3, system.Profile_Draw_ShaderSwitchCount);
                Assert.True(one_effect > 0);
                Assert.Equal(2 * one_effect, system.Profile_Memory_AllocatedSize);

                // ResetProfile zeroes every draw counter checked below; memory accounting is
                // checked separately afterwards.
                system.ResetProfile();
                Assert.Equal(0, system.Profile_Draw_VertexArrayDrawCount);
                Assert.Equal(new[] { 0, 0, 0, 0 }, system.Profile_Draw_PrimitiveProcessCount);
                Assert.Equal(0, system.Profile_Draw_VertexProcessCount);
                Assert.Equal(0, system.Profile_Draw_TextureSwitchCount);
                Assert.Equal(0, system.Profile_Draw_ShaderSwitchCount);

                // A released effect is disposed at once, so any further Update throws.
                system.ReleaseEffect(drawn);
                Assert.Throws<ObjectDisposedException>(() => drawn.Update());
                Assert.Equal(one_effect, system.Profile_Memory_AllocatedSize);

                // FinalizeSystem disposes the effect never released on its own and brings
                // allocated memory back to 0.
                system.FinalizeSystem();
                Assert.Throws<ObjectDisposedException>(() => left_alive.Update());
                Assert.Equal(0, system.Profile_Memory_AllocatedSize);
            }
        }

        /// <summary>
        /// A control node, an EmitterXXX node and a hidden quad emitter: each still counts one
        /// vertex array draw but no primitives, vertices or texture binds.
        /// </summary>
        [Theory]
        [InlineData(NodeTypeConst.ControlNull, true)]
        [InlineData(NodeTypeConst.EmitterXXX, true)]
        [InlineData(NodeTypeConst.EmitterQuad, false)]
        public void NonEmitterOrHiddenNodeDrawsNoPrimitive(NodeTypeConst node_type, bool display)
        {
            using (ResIdeNode node = Node(node_type, EmitterTypeConst.Quad, display))
            using (EffectSystem system = new EffectSystem())
            {
                system.InitializeSystem();
                // The effect is not released here; disposing the system ends it.
                UpdateAndDraw(system.CreateEffect(node), 1);

                Assert.Equal(1, system.Profile_Draw_VertexArrayDrawCount);
                Assert.Equal(new[] { 0, 0, 0, 0 }, system.Profile_Draw_PrimitiveProcessCount);
                Assert.Equal(0, system.Profile_Draw_VertexProcessCount);
                Assert.Equal(0, system.Profile_Draw_TextureSwitchCount);
            }
        }
    }
}
