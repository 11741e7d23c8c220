/*
 * Checks for exactly three arguments (texture directory, model directory, output path), and
 * otherwise prints usage and exits with 2. After starting the system and loading resources, it
 * SOAP-serializes the root with its emitter child. It then runs an effect made from the emitter
 * alone for three update-and-draw frames and prints the profile counters.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using Fenvarex.Bm3.SdkAdapter;
using Fenvarex.Bm3.SdkAdapter.StandInRuntime;
using Fenvarex.Dnml;

// Does the editor's part: builds a node tree, saves it, previews its emitter for a few frames
// and prints what the (stand-in) effect runtime counted.
internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: Fenvarex.Bm3.SdkAdapter.Example.exe TEXTURE_DIR MODEL_DIR OUTPUT_FILE");
            return 2;
        }

        using (EffectSystem system = new EffectSystem())
        using (ResIdeNode root = new ResIdeNode())
        using (ResIdeNode emitter = new ResIdeNode())
        {
            // Starts the runtime. The using block's Dispose calls FinalizeSystem again, which
            // returns at once once the runtime has stopped.
            system.InitializeSystem();
            ResourceManagerInterface resources = system.ResourceManagerInstance();
            resources.TextureDatabaseDir = args[0];
            resources.ModelDatabaseDir = args[1];
            // Setting the directories only records them; Reload is what makes the runtime read
            // them.
            resources.Reload();

            // A null node with one particle emitter under it.
            root.Basic_Meta_NodeType = NodeTypeConst.ControlNull;
            emitter.Basic_Meta_NodeType = NodeTypeConst.EmitterParticle;
            emitter.Basic_Basic_EmitterType = EmitterTypeConst.Particle;
            emitter.Basic_Meta_Display = true;
            emitter.Basic_Basic_Life = 60;
            emitter.Generate_Constant_GenerateCount = 8;

            // The keys keep their value 0; the curve gets its frames and interpolation.
            KeyframeFloat[] keys = { Key(0f), Key(30f), Key(60f) };
            // The curve is read into a local, given the keys and then assigned back to the
            // emitter.
            CurveFloat alpha = emitter.Blend_Basic_Curve;
            alpha.KeyFrameArray = keys;
            emitter.Blend_Basic_Curve = alpha;
            foreach (KeyframeFloat key in keys)
            {
                // The curve holds copies of the keys, so disposing these wrappers leaves it
                // intact.
                key.Dispose();
            }

            Texture pattern = emitter.Texture_Layer1_Pattern;
            // Two 4-frame patterns: the top-left quarter (left 0, top 0, 0.5 by 0.5) and the
            // top-right quarter (left 0.5, top 0).
            pattern.TexturePatternArray = new[] { new TexturePattern(4, 0f, 0f, 0.5f, 0.5f), new TexturePattern(4, 0.5f, 0f, 0.5f, 0.5f) };
            emitter.Texture_Layer1_Pattern = pattern;
            root.AddChild(emitter);

            using (FileStream file = File.Create(args[2]))
            {
                // File.Create truncates any existing file, and the root is written together with
                // its emitter child.
                new SoapFormatter().Serialize(file, root);
            }

            EffectInterface effect = system.CreateEffect(emitter);
            using (DrawInfo draw_info = new DrawInfo(new Renderer(), new matrix44(), new matrix44()))
            {
                for (int frame = 0; frame < 3; ++frame)
                {
                    effect.Update();
                    effect.Draw(draw_info);
                }
            }

            // This is a copy indexed by EmitterTypeConst value. The cast below prints the member
            // name, or the number when no member has that value.
            int[] primitives = system.Profile_Draw_PrimitiveProcessCount;
            Console.WriteLine("VertexArrayDrawCount: " + system.Profile_Draw_VertexArrayDrawCount);
            for (int type = 0; type < primitives.Length; ++type)
            {
                Console.WriteLine("PrimitiveProcessCount[" + (EmitterTypeConst)type + "]: " + primitives[type]);
            }
            Console.WriteLine("VertexProcessCount: " + system.Profile_Draw_VertexProcessCount);
            Console.WriteLine("TextureSwitchCount: " + system.Profile_Draw_TextureSwitchCount);
            Console.WriteLine("ShaderSwitchCount: " + system.Profile_Draw_ShaderSwitchCount);
            Console.WriteLine("Memory_AllocatedSize: " + system.Profile_Memory_AllocatedSize);

            // Released before FinalizeSystem, which would otherwise dispose it along with any
            // other effect still alive.
            system.ReleaseEffect(effect);
            system.FinalizeSystem();
        }
        return 0;
    }

    private static KeyframeFloat Key(float frame)
    {
        // Each key keeps its default value; only its frame and linear interpolation are set.
        return new KeyframeFloat { Frame = frame, KeyframeType = KeyframeTypeConst.Linear };
    }
}
