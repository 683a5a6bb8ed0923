/*
 * Mirrors native NDI library types for interop: enums for pixel formats, frame types and receive
 * bandwidth, and structs for video, audio and metadata frames, finder and sender settings, tally
 * state and receive counters. The structs keep the default sequential layout. Their field order
 * and types therefore define the native memory layout passed across the boundary. IntPtr fields
 * carry pointers to unmanaged strings or buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace NDI
{
  public enum NDIlib_FourCC_type_e : uint
  {
    /// <summary>
    /// Packs four ASCII letters into one uint with the first letter in the lowest byte; for UYVY,
    /// 'U' (0x55) fills bits 0-7 and the final 'Y' (0x59) fills bits 24-31.
    /// </summary>
    NDIlib_FourCC_type_UYVY = ((uint)('U') | ((uint)('Y') << 8) | ((uint)('V') << 16) | ((uint)('Y') << 24)),
    NDIlib_FourCC_type_BGRA = ((uint)('B') | ((uint)('G') << 8) | ((uint)('R') << 16) | ((uint)('A') << 24)),
  };

  /// <summary>
  /// The fields are private, so this struct only fixes size and field order for marshalling.
  /// </summary>
  public struct NDIlib_audio_frame_interleaved_16s_t
  {
    uint reference_level;
    uint reserved_1;
    uint reserved_2;
    long reserved_3;
    uint reserved;
    IntPtr reserved_4;
  };

  public struct NDIlib_audio_frame_t
  {
    public uint sample_rate;
    public uint no_channels;
    public uint no_samples;
    public long timecode;
    public IntPtr p_data;
    public uint channel_stride_in_bytes;
  }

  public struct NDIlib_find_create_t
  {
    /// <summary>
    /// Marshalled as a 4-byte Win32 BOOL, not a 1-byte bool.
    /// </summary>
    [MarshalAs(UnmanagedType.Bool)]
    public bool show_local_sources;
    public IntPtr p_groups;
  }

  public enum NDIlib_frame_type_e
  {
    NDIlib_frame_type_none = 0,
    NDIlib_frame_type_video = 1,
    NDIlib_frame_type_audio = 2,
    NDIlib_frame_type_metadata = 3
  }

  public struct NDIlib_metadata_frame_t
  {
    public uint length;
    public long timecode;
    public IntPtr p_data;
  }

  public enum NDIlib_recv_bandwidth_e : uint
  {
    NDIlib_recv_bandwidth_lowest = 0,
    NDIlib_recv_bandwidth_highest = 100
  };

  public struct NDIlib_recv_performance_t
  {
    public long m_video_frames;
    public long m_audio_frames;
    public long m_metadata_frames;
  }

  public struct NDIlib_recv_queue_t
  {
    public long m_video_frames;
    public long m_audio_frames;
    public long m_metadata_frames;
  }

  public struct NDIlib_send_create_t
  {
    public IntPtr p_ndi_name;
    public IntPtr p_groups;
    [MarshalAs(UnmanagedType.Bool)]
    public bool clock_video;
    [MarshalAs(UnmanagedType.Bool)]
    public bool clock_audio;
  }

  public struct NDIlib_tally_t
  {
    [MarshalAs(UnmanagedType.Bool)]
    public bool on_program;
    [MarshalAs(UnmanagedType.Bool)]
    public bool on_preview;
  }

  public struct NDIlib_video_frame_t
  {
    public uint xres;
    public uint yres;
    public NDIlib_FourCC_type_e FourCC;
    public uint frame_rate_N;
    public uint frame_rate_D;
    public float picture_aspect_ratio;
    [MarshalAs(UnmanagedType.Bool)]
    public bool is_progressive;
    public long timecode;
    public IntPtr p_data;
    public uint line_stride_in_bytes;
  }
}
