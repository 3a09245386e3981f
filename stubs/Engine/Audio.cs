// Stand-in for Unity's audio (UnityEngine.AudioSource, AudioClip) and Application: an audio
// source keeps its playing state and plays nothing (there is no sound device); clips are the
// files of a Resources folder, whatever they hold.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
            isPaused = false;
        }

        public void Stop()
        {
            isPlaying = false;
            isPaused = false;
        }

        public void Pause()
        {
            isPaused = isPaused || isPlaying;
            isPlaying = false;
        }

        public void UnPause()
        {
            isPlaying = isPlaying || isPaused;
            isPaused = false;
        }
    }

    public static class Application
    {
        /// <summary>The app's version, as the player settings would give it.</summary>
        public static string version = "1.1.0";

        /// <summary>Where the app keeps its files; a setting here (PERSISTENT_DATA_PATH).</summary>
        public static string persistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
            ?? Path.Combine(Path.GetTempPath(), "mahjong-data");
    }

    static class ResourcesAudio
    {
        /// <summary>Every file in the Resources folder as a clip named after it.</summary>
        internal static AudioClip[] LoadClips(string folder)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", folder);
            List<AudioClip> clips = new List<AudioClip>();
            if (Directory.Exists(dir))
                foreach (string file in Directory.GetFiles(dir))
                    clips.Add(new AudioClip { name = Path.GetFileNameWithoutExtension(file) });
            return clips.ToArray();
        }
    }
}
