using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace NDI
{
    /// <summary>
    /// Each call goes to the native build matching the process bitness; a DllImport library is only
    /// loaded on its first call, so the unused DLL is never needed.
    /// </summary>
    public static class Common
    {
        const string lib32bits = "Processing.NDI.Lib.x86.dll";
        const string lib64bits = "Processing.NDI.Lib.x64.dll";

        [DllImport(lib32bits, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NDIlib_initialize")]
        static extern bool NDIlib_initialize_32();

        [DllImport(lib64bits, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NDIlib_initialize")]
        static extern bool NDIlib_initialize_64();

        [DllImport(lib32bits, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NDIlib_destroy")]
        static extern void NDIlib_destroy_32();

        [DllImport(lib64bits, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NDIlib_destroy")]
        static extern void NDIlib_destroy_64();

        [DllImport(lib32bits, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NDIlib_is_supported_CPU")]
        static extern bool NDIlib_is_supported_CPU_32();

        [DllImport(lib64bits, CallingConvention = CallingConvention.Cdecl, EntryPoint = "NDIlib_is_supported_CPU")]
        static extern bool NDIlib_is_supported_CPU_64();


        public static bool NDIlib_initialize()
        {
            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
            if (IntPtr.Size == 8)
                return NDIlib_initialize_64();
            else
                return NDIlib_initialize_32();
        }

        public static void NDIlib_destroy()
        {
            if (IntPtr.Size == 8)
                NDIlib_destroy_64();
            else
                NDIlib_destroy_32();
        }

        public static bool NDIlib_is_supported_CPU()
        {
            if (IntPtr.Size == 8)
                return NDIlib_is_supported_CPU_64();
            else
                return NDIlib_is_supported_CPU_32();
        }

        // This is a helper function for converting a C# string into a UTF.8 block of text. The memory must be manually
        // deleted by calling Marshal.FreeHGlobal().
        public static IntPtr StringToUtf8(String managedString)
        {
            int len = Encoding.UTF8.GetByteCount(managedString);
            // The extra byte stays zero because new arrays are zero-filled, which gives the native
            // side its terminating NUL. "é" takes 2 bytes, so 3 are allocated.
            byte[] buffer = new byte[len + 1];
            Encoding.UTF8.GetBytes(managedString, 0, managedString.Length, buffer, 0);
            IntPtr nativeUtf8 = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, nativeUtf8, buffer.Length);

            return nativeUtf8;
        }

        // This is a helper function for converting a C# string into a UTF.8 block of text. The memory must be manually
        // deleted by calling Marshal.FreeHGlobal(). This function also provides the length (this can be accessed much more
        // efficiently than re-calculating the length from the UTF.8 data).
        public static IntPtr StringToUtf8(String managedString, out int utf8Length)
        {
            // utf8Length excludes the terminator: "abc" gives 3 while 4 bytes are allocated.
            utf8Length = Encoding.UTF8.GetByteCount(managedString);
            byte[] buffer = new byte[utf8Length + 1];
            Encoding.UTF8.GetBytes(managedString, 0, managedString.Length, buffer, 0);

            IntPtr nativeUtf8 = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, nativeUtf8, buffer.Length);
            return nativeUtf8;
        }

        // This is a helper function for converting a native UTF.8 string to a .Net C# string. Optionally, you can also provide
        // the length in bytes — if you already know this value it is more efficient than us needing to re-calcaulte it.
        public static string Utf8ToString(IntPtr nativeUtf8, uint? length = null)
        {
            // Without a length, bytes are counted up to the first zero, so the pointer must
            // reference NUL-terminated text; the terminator is never copied.
            uint len = 0;
            if (length != null)
                len = (uint)length;
            else
                while (Marshal.ReadByte(nativeUtf8, (int)len) != 0) len++;
            // Only copies the bytes; the native memory is not released here.
            byte[] buffer = new byte[len];
            Marshal.Copy(nativeUtf8, buffer, 0, buffer.Length);
            return Encoding.UTF8.GetString(buffer);
        }
    }
}
