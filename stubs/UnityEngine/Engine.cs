// Stands in for the Unity engine's audio, colours, sprites, clock, random numbers, paths and resources.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    /// <summary>Stands in for the speaker: each sound is one line on standard output.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            PlayOneShot(clip);
        }

        public void PlayOneShot(AudioClip sound)
        {
            if (sound != null)
            {
                Console.WriteLine(gameObject.name + " plays " + sound.name + " at volume " + volume);
                isPlaying = true;
            }
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Console.WriteLine(gameObject.name + " stops");
                isPlaying = false;
            }
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color Lerp(Color from, Color to, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
                from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
        }

        public override string ToString()
        {
            return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public static class Random
    {
        public static float value => System.Random.Shared.NextSingle();
    }

    public static class Time
    {
        /// <summary>Set by the host for each frame.</summary>
        public static float deltaTime { get; set; }
    }

    public static class Application
    {
        public static string dataPath => Path.Combine(Directory.GetCurrentDirectory(), "Data");
    }

    /// <summary>Prefabs are assets, not scene objects, until they are instantiated.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        /// <summary>For the host: puts a prefab under a path and takes it out of the scene.</summary>
        public static void Add(string path, GameObject prefab)
        {
            Object.Destroy(prefab);
            assets[path] = prefab;
        }

        public static Object Load(string path)
        {
            return assets.GetValueOrDefault(path);
        }

        public static void UnloadUnusedAssets()
        {
        }
    }
}
