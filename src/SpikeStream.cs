using UnityEngine;

/// <summary>
/// A PlatStream for spikes. All construction is handled by the PlatStream base.
/// </summary>
public class SpikeStream : PlatStream {

	public SpikeStream
    (
        float spY, // spawn y (shares with platform)
        float spX, // spawn x (shares with platform)
        float destY, // destroy y (shares with platform)
        float destX, // destroy x
        float initSpeed, // speed
        Dir direction, // up or down
        Dir face, // platform sprite face up or down
        GameObject plat // platform to spawn
    ) : base( spY, spX, destY, initSpeed, direction, plat )
    {
	}
}
