/*
 * Builds the native capture-capabilities response by hand in unmanaged memory and checks how
 * GetCaptureCapabilitiesResponse reads it. A positive status succeeds and hands back its
 * capabilities pointer. Zero or a negative status fails with no data, and a zero pointer gives no
 * response at all.
 */
using System;
using System.Runtime.InteropServices;
using GooglePlayGames.Native.PInvoke;
using Xunit;

public class NativeVideoTests
{
    // The native side's layout: a 32-bit status, then the capabilities pointer.
    static GetCaptureCapabilitiesResponse Response(int status, IntPtr capabilities)
    {
        IntPtr p = Marshal.AllocHGlobal(2 * IntPtr.Size);
        Marshal.WriteInt32(p, status);
        Marshal.WriteIntPtr(p, IntPtr.Size, capabilities);
        return GetCaptureCapabilitiesResponse.FromPointer(p);
    }

    [Fact]
    public void ResponseSucceedsOnAPositiveStatusAndReadsItsCapabilities()
    {
        IntPtr capabilities = Marshal.AllocHGlobal(8);
        using (GetCaptureCapabilitiesResponse ok = Response(1, capabilities))
        using (NativeVideoCapabilities data = ok.GetData())
        {
            Assert.True(ok.RequestSucceeded());
            // The data wraps the very pointer written into the response.
            Assert.Equal(capabilities, data.SelfPtr().Handle);
        }
        foreach (int status in new[] { 0, -2 })
            using (GetCaptureCapabilitiesResponse failed = Response(status, IntPtr.Zero))
            {
                Assert.False(failed.RequestSucceeded());
                Assert.Null(failed.GetData());
            }
        Assert.Null(GetCaptureCapabilitiesResponse.FromPointer(IntPtr.Zero));
    }
}
