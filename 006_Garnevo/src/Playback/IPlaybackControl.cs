/*
 * Sets and reads the playback speed as a double, and delays by a TimeSpan.
 */
using System;

namespace Playback
{
    public interface IPlaybackControl
    {
        void Delay(TimeSpan delay);

        void SetSpeed(double speed);

        double GetSpeed();
    }
}
