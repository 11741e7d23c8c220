/*
 * Wraps a native texture's pattern list. The constructor creates the texture this wrapper owns,
 * and TexturePatternArray converts between managed patterns and native Engine.TexturePattern
 * entries. The getter walks native iterators from begin to end, and the setter clears the list and
 * appends each pattern in order.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
    public partial class Texture
    {
        /// <summary>
        /// Creates the texture this wrapper owns in temp_impl_, which ReleaseTempImpl destroys.
        /// </summary>
        public unsafe Texture()
        {
            temp_impl_ = Module1.CreateTextureHandle();
        }

        /// <summary>
        /// Get gives one managed pattern per native pattern, in order; set replaces the patterns.
        /// </summary>
        public unsafe TexturePattern[] TexturePatternArray
        {
            get
            {
                // Sized by PatternCount, while the loop fills one slot per iterator step, so the
                // two must agree.
                TexturePattern[] result = new TexturePattern[PatternCount];
                std.TexturePatternIterator it;
                std.TexturePatternIterator end;
                Module1.GetTexturePatternBegin(CurrentImpl(), &it);
                Module1.GetTexturePatternEnd(CurrentImpl(), &end);
                for (int i = 0; Module1.IsIteratorNotEqual((std.TexturePatternCursor*)&it, (std.TexturePatternCursor*)&end); ++i, Module1.AdvanceIterator(&it))
                {
                    Engine.TexturePattern* pattern = Module1.GetIteratorPattern(&it);
                    result[i] = new TexturePattern(pattern->frame_count, pattern->crop.left, pattern->crop.top, pattern->crop.width, pattern->crop.height);
                }
                return result;
            }
            set
            {
                // Clearing first makes the setter replace the patterns rather than append to them;
                // an empty array leaves no patterns.
                Module1.ClearTextureBase((std.TextureBase*)CurrentImpl());
                foreach (TexturePattern pattern in value)
                {
                    Engine.TexturePattern native;
                    // Built on the stack from frame count, left, top, width and height, then
                    // appended.
                    Module1.InitTexturePattern(&native, pattern.FrameCount, pattern.Left, pattern.Top, pattern.Width, pattern.Height);
                    Module1.AppendTexturePattern(CurrentImpl(), &native);
                }
            }
        }
    }
}
