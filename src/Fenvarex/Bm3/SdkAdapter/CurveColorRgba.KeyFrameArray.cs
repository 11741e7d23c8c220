namespace Fenvarex.Bm3.SdkAdapter
{
    public partial class CurveColorRgba
    {
        /// <summary>
        /// Creates the curve this wrapper owns in temp_impl_, which ReleaseTempImpl destroys.
        /// </summary>
        public unsafe CurveColorRgba()
        {
            temp_impl_ = Module1.CreateChannelMap();
        }

        /// <summary>
        /// Get copies each keyframe, in frame order, into a wrapper of its own, so disposing the
        /// wrappers never touches the curve; set replaces the keys with copies of the given
        /// keyframes, keyed by their Frame.
        /// </summary>
        public unsafe KeyframeColorRgba[] KeyFrameArray
        {
            get
            {
                nint[] keys = Module1.GetChannelKeyframes(CurrentImpl());
                KeyframeColorRgba[] result = new KeyframeColorRgba[keys.Length];
                for (int i = 0; i < keys.Length; ++i)
                {
                    result[i] = new KeyframeColorRgba();
                    *result[i].impl_ = *(Engine.Editor.ChannelMap.KeyframeWithFrame*)keys[i];
                }
                return result;
            }
            set
            {
                Module1.ClearChannelMap(CurrentImpl());
                foreach (KeyframeColorRgba key in value)
                {
                    Module1.InsertChannelKey(CurrentImpl(), key.impl_);
                }
            }
        }
    }
}
