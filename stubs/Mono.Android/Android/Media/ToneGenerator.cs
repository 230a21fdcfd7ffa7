// Stands in for android.media.ToneGenerator: the beeps the app plays (this machine plays none; a tone reports it started).
using System;

namespace Android.Media
{
    public enum Stream
    {
        NotificationDefault = -1,
    }

    public enum Tone
    {
        CdmaAlertCallGuard = 27,
    }

    public class ToneGenerator : Java.Lang.Object
    {
        readonly Stream stream;
        readonly int volume;

        public ToneGenerator(Stream streamType, int volume)
        {
            stream = streamType;
            this.volume = volume;
        }

        public bool StartTone(Tone toneType, int durationMs)
        {
            return volume > 0;
        }
    }
}
