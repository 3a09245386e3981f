using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// One looping music channel and one channel for sound effects, each with an on/off state and
    /// a volume; clips come from a Resources folder by name.
    /// </summary>
    public class SoundManager : Manager
    {
        AudioSource music;
        AudioSource sound;
        Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();
        bool musicOn = true;
        bool soundOn = true;

        void Awake()
        {
            music = gameObject.AddComponent<AudioSource>();
            music.loop = true;
            sound = gameObject.AddComponent<AudioSource>();
        }

        public void Init(string path)
        {
            Init(path, music.volume, sound.volume);
        }

        public void Init(string path, float musicVolume, float soundVolume)
        {
            SetVolumes(musicVolume, soundVolume);
            AddClips(path);
        }

        /// <summary>
        /// Adds every clip of the folder; a clip of the same name is replaced.
        /// </summary>
        public void AddClips(string path)
        {
            foreach (AudioClip clip in Resources.LoadAll<AudioClip>(path))
            {
                clips[clip.name] = clip;
            }
        }

        AudioClip GetClip(string name)
        {
            AudioClip clip;
            if (!clips.TryGetValue(name, out clip))
            {
                Debug.LogWarning("no sound clip " + name);
            }
            return clip;
        }

        public void PlaySound(string name)
        {
            AudioClip clip = GetClip(name);
            if (!soundOn || clip == null)
            {
                return;
            }
            sound.clip = clip;
            sound.Play();
        }

        /// <summary>
        /// Music is kept while it is off, so turning it on plays it again.
        /// </summary>
        public void PlayMusic(string name)
        {
            AudioClip clip = GetClip(name);
            if (clip == null)
            {
                return;
            }
            music.clip = clip;
            if (musicOn)
            {
                music.Play();
            }
        }

        public void SetMusicState(bool isOn)
        {
            musicOn = isOn;
            if (isOn)
            {
                music.Play();
            }
            else
            {
                music.Stop();
            }
        }

        public void SetSoundState(bool isOn)
        {
            soundOn = isOn;
            if (!isOn)
            {
                sound.Stop();
            }
        }

        public void SetVolumes(float musicVolume, float soundVolume)
        {
            SetMusicVolumes(musicVolume);
            SetSoundVolumes(soundVolume);
        }

        public void SetSoundVolumes(float volume)
        {
            sound.volume = Mathf.Clamp(volume, 0f, 1f);
        }

        public void SetMusicVolumes(float volume)
        {
            music.volume = Mathf.Clamp(volume, 0f, 1f);
        }

        /// <summary>
        /// Pauses both channels.
        /// </summary>
        public void Pause()
        {
            music.Pause();
            sound.Pause();
        }

        /// <summary>
        /// Pauses one channel: 0 the music, any other the sound effects.
        /// </summary>
        public void Pause(int channel)
        {
            (channel == 0 ? music : sound).Pause();
        }

        /// <summary>
        /// Resumes what Pause paused.
        /// </summary>
        public void Begin()
        {
            music.UnPause();
            sound.UnPause();
        }
    }
}
