/*
 * Checks the UTF-8 marshalling helpers, and how NDIResolution derives its frame rate, description
 * and ID from the values it is given.
 */
using System;
using System.Runtime.InteropServices;
using LiveScoreServer.Data.Integrations.NDI;
using NDI;
using Xunit;

namespace LiveScoreServer.Tests
{
    /// <summary>NDI.Common's UTF-8 helpers, and NDIResolution.</summary>
    public class NDITests
    {
        [Fact]
        public void Utf8TextRoundTrips()
        {
            string text = "Målgång – Ærø ⚽";
            IntPtr plain = Common.StringToUtf8(text);
            // The out value is a byte count: the 15 characters here encode to 23 bytes, because å,
            // Æ and ø take two bytes each and the dash and the ball three each.
            IntPtr counted = Common.StringToUtf8(text, out int length);
            try
            {
                Assert.Equal(text, Common.Utf8ToString(plain));
                Assert.Equal(text, Common.Utf8ToString(counted, (uint)length));
                Assert.Equal(23, length);
            }
            finally
            {
                // The caller owns both returned buffers and frees them here.
                Marshal.FreeHGlobal(plain);
                Marshal.FreeHGlobal(counted);
            }
        }

        [Fact]
        public void ResolutionReportsRateDescriptionAndStableID()
        {
            NDIResolution ntsc = new NDIResolution("1080i ø", 30000, 1001, false, 1920, 1080);
            // 30000 / 1001 is 29.97002…; an exact double comparison with 29.97 means FrameRate is
            // rounded to two places.
            Assert.Equal(29.97, ntsc.FrameRate);
            // A zero denominator gives 0 instead of a division result.
            Assert.Equal(0.0, new NDIResolution("1080p", 25, 0, true, 1920, 1080).FrameRate);
            Assert.Equal("1080p - 25 fps - (1080p) - W:1920", new NDIResolution("1080p", 25, 1, true, 1920, 1080).Description);

            // The hex MD5 of the UTF-8 text "1080i ø300001001"; size and scan mode are not part of it.
            Assert.Equal("e803257c600071b9251a7d475a66ed2e", ntsc.ID);
            // Same name and rate but a different scan mode and size: the ID stays the same.
            Assert.Equal(ntsc.ID, new NDIResolution("1080i ø", 30000, 1001, true, 1280, 720).ID);
            Assert.NotEqual(ntsc.ID, new NDIResolution("1080i ø", 25, 1, false, 1920, 1080).ID);
        }
    }
}
