// Stand-in for Unity's player loop (UnityEngine): scenes, frames, game time and coroutines, plus
// SceneManager (UnityEngine.SceneManagement). Engine is the stand-in's own control surface: the
// host registers scene builders with it and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30;

        /// <summary>Raised once a frame after Update and coroutines (tweens advance on it).</summary>
        public static event Action Tick;

        /// <summary>Raised by Reset.</summary>
        public static event Action Cleared;

        public static bool QuitRequested;

        /// <summary>The stand-in phone's installed apps.</summary>
        public static List<string> InstalledPackages = new List<string>();

        /// <summary>The live objects without a parent, in the order they were made.</summary>
        public static IEnumerable<GameObject> Roots => objects.Where(obj => obj.transform.parent == null).ToArray();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static long frame;
        internal static double time;
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> unawakened = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly Queue<bool> focusChanges = new Queue<bool>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static bool building;
        static int nextScene = -1;

        public static void RegisterScene(int index, Action build) => scenes[index] = build;

        /// <summary>
        /// Destroys every object, builds the scene, then calls Awake on all its behaviours and then
        /// OnApplicationFocus(true). Start waits for the behaviour's first frame.
        /// </summary>
        public static void LoadScene(int index)
        {
            DestroyAll();
            building = true;
            try
            {
                scenes[index]();
            }
            finally
            {
                building = false;
            }
            AwakeNew();
            Focus(true);
        }

        /// <summary>
        /// An activity started over the app (the share sheet): it takes the app's focus at the end of
        /// the next frame and gives it back at the end of the frame after.
        /// </summary>
        internal static void StartActivity()
        {
            focusChanges.Enqueue(false);
            focusChanges.Enqueue(true);
        }

        static void Focus(bool focus)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray()) Send(behaviour, "OnApplicationFocus", focus);
        }

        /// <summary>
        /// One frame: game time advances, Start and Update run on active enabled behaviours,
        /// coroutines resume in the order they yielded, Tick is raised, a started activity's focus
        /// change is sent, then pending destroys, dirty layouts and a pending scene load are done and
        /// the frame's input is cleared.
        /// </summary>
        public static void Frame()
        {
            frame++;
            time += FrameTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!Running(behaviour) || behaviour.started) continue;
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (Running(behaviour) && behaviour.started) Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.ToArray()) coroutine.Resume();
            coroutines.RemoveAll(coroutine => coroutine.done);
            Raise(Tick);
            if (focusChanges.Count > 0) Focus(focusChanges.Dequeue());
            foreach (GameObject obj in doomed) obj.DestroyNow();
            doomed.Clear();
            objects.RemoveAll(obj => obj.destroyed);
            behaviours.RemoveAll(behaviour => behaviour.destroyed);
            LayoutRebuilder.RebuildDirty();
            if (nextScene >= 0)
            {
                int index = nextScene;
                nextScene = -1;
                LoadScene(index);
            }
            Input.Clear();
        }

        public static void Run(float seconds)
        {
            double end = time + seconds - 1e-6;
            while (time < end) Frame();
        }

        /// <summary>
        /// Destroys everything and starts game time again from 0; registered scenes and installed
        /// packages stay.
        /// </summary>
        public static void Reset()
        {
            DestroyAll();
            time = 0;
            frame = 0;
            nextScene = -1;
            QuitRequested = false;
            Input.Clear();
            Raise(Cleared);
        }

        static void DestroyAll()
        {
            foreach (GameObject obj in objects) obj.Discard();
            objects.Clear();
            behaviours.Clear();
            unawakened.Clear();
            coroutines.Clear();
            doomed.Clear();
            focusChanges.Clear();
        }

        internal static void RequestScene(int index) => nextScene = index;

        internal static void Doom(GameObject obj) => doomed.Add(obj);

        internal static void Attach(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            unawakened.Add(behaviour);
        }

        /// <summary>
        /// Awake on behaviours added since the last call, unless a scene is still being built.
        /// </summary>
        internal static void AwakeNew()
        {
            while (!building && unawakened.Count > 0)
            {
                MonoBehaviour[] batch = unawakened.ToArray();
                unawakened.Clear();
                foreach (MonoBehaviour behaviour in batch) Send(behaviour, "Awake");
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine(owner, routine);
            coroutine.Step();
            return coroutine;
        }

        /// <summary>Puts a coroutine that has just yielded last in the resume order; a new one enters the list here.</summary>
        internal static void Yielded(Coroutine coroutine)
        {
            coroutines.Remove(coroutine);
            coroutines.Add(coroutine);
        }

        static bool Running(MonoBehaviour behaviour) => !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;

        /// <summary>
        /// Calls the script's message method if it has one; what it throws is logged, as Unity does.
        /// </summary>
        static void Send(MonoBehaviour behaviour, string message, params object[] args)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
                messages[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(behaviour, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        static void Raise(Action handlers)
        {
            foreach (Action handler in handlers?.GetInvocationList() ?? new Delegate[0])
            {
                try
                {
                    handler();
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                }
            }
        }
    }

    public static class Time
    {
        public static float time => (float)Engine.time;
        public static float deltaTime => Engine.FrameTime;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    /// <summary>
    /// A running coroutine. It resumes in a later frame than the one it yielded in: after null at
    /// once, after WaitForSeconds once the time has passed, after WaitUntil once the predicate holds.
    /// It stops when its behaviour is destroyed or something in it throws.
    /// </summary>
    public sealed class Coroutine
    {
        readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done;
        object awaited;
        double resumeAt;
        long yieldFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Resume()
        {
            if (owner.destroyed) done = true;
            if (done || Engine.frame == yieldFrame) return;
            try
            {
                if (!Ready()) return;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                done = true;
                return;
            }
            Step();
        }

        bool Ready()
        {
            switch (awaited)
            {
                case WaitForSeconds _: return Engine.time >= resumeAt - 1e-6;
                case WaitUntil wait: return wait.predicate();
                default: return true;
            }
        }

        /// <summary>
        /// Runs to the next yield.
        /// </summary>
        internal void Step()
        {
            try
            {
                if (routine.MoveNext())
                {
                    awaited = routine.Current;
                    yieldFrame = Engine.frame;
                    Engine.Yielded(this);
                    if (awaited is WaitForSeconds wait) resumeAt = Engine.time + wait.seconds;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
            done = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The load happens at the end of the frame, with the builder the host registered for the index.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestScene(sceneBuildIndex);
    }
}
