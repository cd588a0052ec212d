// Stand-ins for the parts of the Google Play Games plugin and of its Play services bindings that
// src/ names and does not hold: declarations, but for the native video library, a device-side
// service, which reads a response from the memory its handle points at: a 32-bit status, then at
// the next pointer-sized slot the pointer to its capabilities.
using System;
using System.Runtime.InteropServices;

namespace GooglePlayGames
{
    public interface TokenClient { }
}

namespace GooglePlayGames.OurUtils
{
    public static class Misc { }
}

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { }
    public enum CommonStatusCodes { }
    public struct PlayGamesClientConfiguration { }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class TurnBasedMatch { }
    public class Invitation { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public interface ISavedGameClient { }
}

namespace GooglePlayGames.Native.Cwrapper
{
    public static class CommonErrorStatus
    {
        public enum ResponseStatus { }
    }

    public static class VideoManager
    {
        public static CommonErrorStatus.ResponseStatus VideoManager_GetCaptureCapabilitiesResponse_GetStatus(HandleRef self) =>
            (CommonErrorStatus.ResponseStatus)Marshal.ReadInt32(self.Handle);

        public static IntPtr VideoManager_GetCaptureCapabilitiesResponse_GetVideocapabilities(HandleRef self) =>
            Marshal.ReadIntPtr(self.Handle, IntPtr.Size);

        public static void VideoManager_GetCaptureCapabilitiesResponse_Dispose(HandleRef self) => Marshal.FreeHGlobal(self.Handle);
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }

    /// <summary>Holds a native pointer and hands it to CallDispose once.</summary>
    public abstract class BaseReferenceHolder : IDisposable
    {
        IntPtr selfPointer;

        protected BaseReferenceHolder(IntPtr pointer) { selfPointer = pointer; }

        protected abstract void CallDispose(HandleRef selfPointer);

        protected internal HandleRef SelfPtr() => new HandleRef(this, selfPointer);

        public void Dispose()
        {
            if (selfPointer == IntPtr.Zero) return;
            CallDispose(SelfPtr());
            selfPointer = IntPtr.Zero;
        }
    }

    public class NativeVideoCapabilities : BaseReferenceHolder
    {
        NativeVideoCapabilities(IntPtr pointer) : base(pointer) { }

        protected override void CallDispose(HandleRef selfPointer) => Marshal.FreeHGlobal(selfPointer.Handle);

        public static NativeVideoCapabilities FromPointer(IntPtr pointer) =>
            pointer == IntPtr.Zero ? null : new NativeVideoCapabilities(pointer);
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class PendingResult<R> { }
    public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
