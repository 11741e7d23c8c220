namespace Fenvarex.Bm3.SdkAdapter
{
    public partial class CurveColorRgb
    {
        /// <summary>
        /// Creates the curve this wrapper owns in temp_impl_, which ReleaseTempImpl destroys.
        /// </summary>
        public unsafe CurveColorRgb()
        {
            temp_impl_ = Module1.CreateChannelMap();
        }

        /// <summary>
        /// Get copies each keyframe, in frame order, into a wrapper of its own, so disposing the
        /// wrappers never touches the curve; set replaces the keys with copies of the given
        /// keyframes, keyed by their Frame.
        /// </summary>
        public unsafe KeyframeColorRgb[] KeyFrameArray
        {
            get
            {
                nint[] keys = Module1.GetChannelKeyframes(CurrentImpl());
                KeyframeColorRgb[] result = new KeyframeColorRgb[keys.Length];
                for (int i = 0; i < keys.Length; ++i)
                {
                    result[i] = new KeyframeColorRgb();
                    *result[i].impl_ = *(Engine.Editor.ChannelMap.KeyframeWithFrame*)keys[i];
                }
                return result;
            }
            set
            {
                Module1.ClearChannelMap(CurrentImpl());
                foreach (KeyframeColorRgb key in value)
                {
                    Module1.InsertChannelKey(CurrentImpl(), key.impl_);
                }
            }
        }
    }
}
