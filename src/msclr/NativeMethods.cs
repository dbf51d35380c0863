using System.Runtime.InteropServices;

namespace msclr
{
    namespace interop
    {
        /// <summary>
        /// The C runtime's free, through which NativePointerHandle releases its pointer.
        /// </summary>
        static class NativeMethods
        {
            [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
            public static extern unsafe void free(sbyte* _Block);
        }
    }
}
