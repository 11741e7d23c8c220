namespace Fenvarex.Bm3.SdkAdapter
{
    public partial class CurveFloat
    {
        /// <summary>
        /// Creates the curve this wrapper owns in temp_impl_, which ReleaseTempImpl destroys.
        /// </summary>
        public unsafe CurveFloat()
        {
            temp_impl_ = Module1.CreateFloatCurve();
        }

        /// <summary>
        /// Get copies each keyframe, in frame order, into a wrapper of its own, so disposing the
        /// wrappers never touches the curve; set replaces the keys with copies of the given
        /// keyframes, keyed by their Frame.
        /// </summary>
        public unsafe KeyframeFloat[] KeyFrameArray
        {
            get
            {
                nint[] keys = Module1.GetTrackKeyframes(CurrentImpl());
                KeyframeFloat[] result = new KeyframeFloat[keys.Length];
                for (int i = 0; i < keys.Length; ++i)
                {
                    result[i] = new KeyframeFloat();
                    *result[i].impl_ = *(Engine.Editor.FloatCurveNative.KeyframeWithFrame*)keys[i];
                }
                return result;
            }
            set
            {
                Module1.ClearTrackMap(CurrentImpl());
                foreach (KeyframeFloat key in value)
                {
                    Module1.InsertTrackKey(CurrentImpl(), key.impl_);
                }
            }
        }
    }
}
