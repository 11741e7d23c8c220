/*
 * Handle struct whose assignment copies through a native Module1 helper.
 */
namespace std
{
    internal struct NativeHandle
    {
        public static unsafe void Assign(NativeHandle* target, NativeHandle* source)
        {
            Module1.AssignNativeHandle(target, source);
        }
    }
}
