// Stand-in for Master Audio, not the package: a sound played is printed.
using System;
using System.Globalization;

namespace DarkTonic.MasterAudio
{
    public static class MasterAudio
    {
        public static float SoundVolume = 1;
        public static float MusicVolume = 1;

        public static void PlaySound(string sound, float volume = 1, float? pitch = null, float delay = 0)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "sound {0} volume {1} delay {2}",
                sound, volume * SoundVolume, delay));
        }
    }
}
