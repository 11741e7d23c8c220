namespace Fenvarex.Bm3.SdkAdapter
{
    public partial class CurveVector2d
    {
        /// <summary>
        /// Creates the curve this wrapper owns in temp_impl_, which ReleaseTempImpl destroys.
        /// </summary>
        public unsafe CurveVector2d()
        {
            temp_impl_ = Module1.CreateCurveMap();
        }

        /// <summary>
        /// Get copies each keyframe, in frame order, into a wrapper of its own, so disposing the
        /// wrappers never touches the curve; set replaces the keys with copies of the given
        /// keyframes, keyed by their Frame.
        /// </summary>
        public unsafe KeyframeVector2d[] KeyFrameArray
        {
            get
            {
                nint[] keys = Module1.GetCurveKeyframes(CurrentImpl());
                KeyframeVector2d[] result = new KeyframeVector2d[keys.Length];
                for (int i = 0; i < keys.Length; ++i)
                {
                    result[i] = new KeyframeVector2d();
                    *result[i].impl_ = *(Engine.Editor.CurveMap.KeyframeWithFrame*)keys[i];
                }
                return result;
            }
            set
            {
                Module1.ClearCurveMap(CurrentImpl());
                foreach (KeyframeVector2d key in value)
                {
                    Module1.InsertCurveKey(CurrentImpl(), key.impl_);
                }
            }
        }
    }
}
