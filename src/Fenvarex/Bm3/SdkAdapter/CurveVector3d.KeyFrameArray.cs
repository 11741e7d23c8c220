namespace Fenvarex.Bm3.SdkAdapter
{
    public partial class CurveVector3d
    {
        /// <summary>
        /// Creates the curve this wrapper owns in temp_impl_, which ReleaseTempImpl destroys.
        /// </summary>
        public unsafe CurveVector3d()
        {
            temp_impl_ = Module1.CreateCurveMap();
        }

        /// <summary>
        /// Get copies each keyframe, in frame order, into a wrapper of its own, so disposing the
        /// wrappers never touches the curve; set replaces the keys with copies of the given
        /// keyframes, keyed by their Frame.
        /// </summary>
        public unsafe KeyframeVector3d[] KeyFrameArray
        {
            get
            {
                nint[] keys = Module1.GetCurveKeyframes(CurrentImpl());
                KeyframeVector3d[] result = new KeyframeVector3d[keys.Length];
                for (int i = 0; i < keys.Length; ++i)
                {
                    result[i] = new KeyframeVector3d();
                    *result[i].impl_ = *(Engine.Editor.CurveMap.KeyframeWithFrame*)keys[i];
                }
                return result;
            }
            set
            {
                Module1.ClearCurveMap(CurrentImpl());
                foreach (KeyframeVector3d key in value)
                {
                    Module1.InsertCurveKey(CurrentImpl(), key.impl_);
                }
            }
        }
    }
}
