// Stand-in for the effect runtime: NOT the real one. It simulates no particles and renders nothing; it keeps what it is handed and counts what it is asked to draw.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Fenvarex.Dnml;
using Fenvarex.G3d;

namespace Fenvarex.Bm3.SdkAdapter.StandInRuntime
{
    /// <summary>
    /// The per-effect state the runtime allocates for itself, one native block per effect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct EffectState {
        public int Frame;
        public int RandomSeed;
    }

    /// <summary>
    /// One effect made by the runtime: the node it was made from and its native state block.
    /// </summary>
    internal sealed unsafe class EffectInstance {
        internal readonly ResIdeNode Node;
        internal EffectState* State;

        internal EffectInstance(ResIdeNode node, EffectState* state) {
            Node = node;
            State = state;
        }
    }

    /// <summary>
    /// Starts and stops, makes and frees effect instances, advances them a frame at a time and
    /// "draws" them by sending one vertex-array draw per effect to the stand-in Renderer while
    /// counting what was drawn.
    /// </summary>
    internal sealed unsafe class EffectRuntime {
        internal bool IsRunning { get; private set; }
        internal int RandomSeed { get; set; }

        internal int VertexProcessCount { get; private set; }
        internal int TextureSwitchCount { get; private set; }
        internal int ShaderSwitchCount { get; private set; }
        internal int VertexArrayDrawCount { get; private set; }
        /// <summary>
        /// One slot per emitter type, indexed by EmitterTypeConst.
        /// </summary>
        internal readonly int[] PrimitiveProcessCount = new int[(int)EmitterTypeConst.EmitterTypeConst_MAX];
        /// <summary>
        /// Bytes of effect state currently allocated by the runtime.
        /// </summary>
        internal int AllocatedSize { get; private set; }

        internal IReadOnlyList<string> TextureFiles { get; private set; } = new string[0];
        internal IReadOnlyList<string> ModelFiles { get; private set; } = new string[0];

        /// <summary>
        /// Picture name of the last primitive drawn; null until something is drawn. Kept across
        /// ResetProfile, like a renderer's bound texture.
        /// </summary>
        private string last_texture_;
        /// <summary>
        /// Emitter type and blend type of the last primitive drawn, the shader it needed; kept
        /// and dropped like last_texture_.
        /// </summary>
        private (EmitterTypeConst, BlendTypeConst)? last_shader_;

        internal void Start() {
            IsRunning = true;
        }

        /// <summary>
        /// Effects must have been released by their owner first; the loaded file lists are
        /// dropped.
        /// </summary>
        internal void Stop() {
            IsRunning = false;
            TextureFiles = new string[0];
            ModelFiles = new string[0];
            last_texture_ = null;
            last_shader_ = null;
        }

        internal void ResetProfile() {
            VertexProcessCount = 0;
            TextureSwitchCount = 0;
            ShaderSwitchCount = 0;
            VertexArrayDrawCount = 0;
            Array.Clear(PrimitiveProcessCount, 0, PrimitiveProcessCount.Length);
        }

        /// <summary>
        /// Lists the file names directly under each directory, sorted; a null or empty directory
        /// contributes nothing, a missing one throws.
        /// </summary>
        internal void Reload(string texture_dir, string model_dir) {
            RequireRunning();
            TextureFiles = ListFiles(texture_dir);
            ModelFiles = ListFiles(model_dir);
        }

        private static string[] ListFiles(string dir) {
            if (string.IsNullOrEmpty(dir)) {
                return new string[0];
            }
            string[] names = Directory.GetFiles(dir);
            for (int i = 0; i < names.Length; ++i) {
                names[i] = Path.GetFileName(names[i]);
            }
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }

        internal EffectInstance CreateInstance(ResIdeNode node) {
            RequireRunning();
            int size = sizeof(EffectState);
            EffectState* state = (EffectState*)Marshal.AllocHGlobal(size);
            state->Frame = 0;
            state->RandomSeed = RandomSeed;
            AllocatedSize += size;
            return new EffectInstance(node, state);
        }

        internal void ReleaseInstance(EffectInstance instance) {
            if (instance.State == null) {
                return;
            }
            Marshal.FreeHGlobal((IntPtr)instance.State);
            instance.State = null;
            AllocatedSize -= sizeof(EffectState);
        }

        internal void Update(EffectInstance instance) {
            RequireRunning();
            instance.State->Frame += 1;
        }

        /// <summary>
        /// One vertex-array draw for the effect. Its node contributes one four-vertex primitive
        /// when it is a displayed emitter, and a texture switch when its picture differs from the
        /// last one drawn, and a shader switch when its emitter and blend types differ from the
        /// last ones drawn.
        /// </summary>
        internal void Draw(EffectInstance instance, RendererInterface renderer, matrix44 model_pose_inverse_matrix, matrix44 view_matrix) {
            RequireRunning();
            Renderer target = renderer as Renderer;
            if (target == null) {
                throw new ArgumentException("the stand-in runtime draws only through StandInRuntime.Renderer", nameof(renderer));
            }
            target.SetMatrices(model_pose_inverse_matrix, view_matrix);

            ResIdeNode node = instance.Node;
            int primitives = 0;
            if (IsEmitter(node.Basic_Meta_NodeType) && node.Basic_Meta_Display) {
                int slot = (int)node.Basic_Basic_EmitterType;
                string picture = node.Texture_Layer1_PictureName;
                if (picture != last_texture_) {
                    target.BindTexture(picture);
                    last_texture_ = picture;
                    TextureSwitchCount += 1;
                }
                var shader = (node.Basic_Basic_EmitterType, node.Blend_Basic_BlendType);
                if (shader != last_shader_) {
                    last_shader_ = shader;
                    ShaderSwitchCount += 1;
                }
                PrimitiveProcessCount[slot] += 1;
                primitives = 1;
            }
            int vertices = primitives * 4;
            target.DrawVertexArray(vertices);
            VertexArrayDrawCount += 1;
            VertexProcessCount += vertices;
        }

        private static bool IsEmitter(NodeTypeConst type) {
            return type >= NodeTypeConst.EmitterQuad && type <= NodeTypeConst.EmitterStripe;
        }

        private void RequireRunning() {
            if (!IsRunning) {
                throw new InvalidOperationException("the effect runtime is not initialized");
            }
        }
    }
}
