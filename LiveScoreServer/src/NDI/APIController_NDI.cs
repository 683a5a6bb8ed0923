using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;

using System.Windows;

namespace NDI
{
    /// <summary>
    /// Custom data structures
    /// </summary>
    public struct NDIlib_source_t
    {
        public IntPtr p_ndi_name;           // Pointer to a NULL terminated name string.
        public IntPtr p_ip_address;         // Pointer to a NULL terminated IP address string which matches this source.
    }

    /// <summary>
    /// Passed to the native NDI receiver; field order and types must match the native struct.
    /// </summary>
    public struct NDIlib_recv_create_t
    {
        public NDIlib_source_t source_to_connect_to;
        /// <summary>
        /// Marshalled as a 4-byte BOOL, the size the native side expects.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool prefer_UYVY;
        public NDIlib_recv_bandwidth_e bandwidth;
    }
}
