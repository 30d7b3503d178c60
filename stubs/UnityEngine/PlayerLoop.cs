// Stand-in for the Unity engine: the player loop that Unity runs and the host drives here, not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        const int FramesPerSecond = 60;
        public const float Step = 1f / FramesPerSecond;
        internal static readonly List<GameObject> objects = new();
        internal static readonly List<Coroutine> coroutines = new();
        internal static readonly List<(Object obj, double at)> doomed = new();
        internal static long frame;
        internal static double time;

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Step); i > 0; i--) Frame();
        }

        public static void Frame()
        {
            frame++;
            time = frame / (double)FramesPerSecond;
            Time.deltaTime = Step;
            objects.RemoveAll(o => o.destroyed);
            for (MonoBehaviour[] todo; (todo = Live().Where(b => !b.awakened).ToArray()).Length > 0;)
                foreach (var b in todo.Where(Alive))
                {
                    b.awakened = true;
                    b.Call("Awake");
                }
            foreach (var b in Live().Where(b => !b.started))
                if (Alive(b) && b.enabled)
                {
                    b.started = true;
                    b.Call("Start");
                }
            foreach (var b in Live().Where(b => b.started))
                if (Alive(b) && b.enabled) b.Call("Update");
            foreach (var c in coroutines.ToArray())
                if (coroutines.Contains(c) && c.Ready) c.Step();
            foreach (var d in doomed.Where(d => time >= d.at - 1e-6).ToArray())
            {
                doomed.Remove(d);
                Object.Destroy(d.obj);
            }
            SceneManager.Apply();
        }

        public static void Clear()
        {
            foreach (var o in objects.ToArray()) Object.Destroy(o);
            objects.Clear();
            coroutines.Clear();
            doomed.Clear();
            SceneManager.Reset();
        }

        internal static void DropDead() => coroutines.RemoveAll(c => !Alive(c.owner));

        static bool Alive(MonoBehaviour b) => b != null && b.gameObject.activeInHierarchy;

        static MonoBehaviour[] Live() =>
            objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
    }
}
