// Stand-in for the DOTween tweening library (DG.Tweening), written from the calls the game makes.
// Tweens run on the engine stand-in's game time: every running tween advances once a frame on
// Engine.Tick by Time.deltaTime, and all of them are dropped on Engine.Cleared.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public enum Ease { Linear, InSine, InCirc }

    public enum LoopType { Restart, Yoyo }

    /// <summary>
    /// The game only names FastBeyond360: the angles move in a straight line to the end value, so a
    /// z of 1800 turns the image five times.
    /// </summary>
    public enum RotateMode { FastBeyond360 }

    /// <summary>
    /// A tween starts when it is created. After its delay it reads its start value from the target,
    /// moves the value to the end value over the duration once per loop, then sets the end value and
    /// calls OnComplete once. A tween whose target was destroyed is dropped without completing.
    /// </summary>
    public class Tween
    {
        static readonly List<Tween> running = new List<Tween>();

        static Tween()
        {
            // A copy is walked, since callbacks may start or kill tweens during the frame.
            Engine.Tick += () => { foreach (Tween tween in running.ToArray()) tween.Step(Time.deltaTime); };
            Engine.Cleared += running.Clear;
        }

        readonly Object target;
        readonly float duration;
        readonly Func<Action<float>> begin; // reads the start value, returns the setter for progress 0..1
        Action<float> apply;
        Action onComplete;
        float delay, time;
        int loops = 1;
        LoopType loopType;
        Ease ease;

        Tween(Object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            running.Add(this);
        }

        internal static Tween To(Object target, float duration, Func<float> get, Action<float> set, float end)
        {
            return To(target, duration, () => new Vector3(get(), 0, 0), v => set(v.x), new Vector3(end, 0, 0));
        }

        internal static Tween To(Object target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 end)
        {
            return new Tween(target, duration, () => { Vector3 a = get(); return p => set(p == 1 ? end : a + (end - a) * p); });
        }

        /// <summary>
        /// Swings the value vibrato times along amount, to alternate sides of where it stood, fading
        /// out, and ends exactly where it started.
        /// </summary>
        internal static Tween Shake(Object target, float duration, Func<Vector3> get, Action<Vector3> set, Vector3 amount, int vibrato)
        {
            return new Tween(target, duration, () =>
            {
                Vector3 a = get();
                return p => set(p == 1 ? a : a + amount * ((1 - p) * ((int)(p * vibrato) % 2 == 0 ? 1 : -1)));
            });
        }

        public Tween SetDelay(float delay) { this.delay = delay; return this; }

        public Tween SetEase(Ease ease) { this.ease = ease; return this; }

        /// <summary>
        /// -1 loops forever. Yoyo runs every second loop backwards.
        /// </summary>
        public Tween SetLoops(int loops, LoopType loopType = LoopType.Restart)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }

        /// <summary>
        /// Nothing here restarts a finished tween, so keeping one alive after it ends changes nothing.
        /// </summary>
        public Tween SetAutoKill(bool autoKill) { return this; }

        /// <summary>
        /// Tweens already run from their creation.
        /// </summary>
        public Tween Play() { return this; }

        public Tween OnComplete(Action action) { onComplete = action; return this; }

        /// <summary>
        /// Stops the tween where it stands; Kill(true) completes it first.
        /// </summary>
        public void Kill(bool complete)
        {
            if (running.Remove(this) && complete) Complete();
        }

        void Step(float deltaTime)
        {
            if (!running.Contains(this)) return; // killed earlier in this frame
            if (target == null) { running.Remove(this); return; }
            time += deltaTime;
            if (time < delay) return;
            if (apply == null) apply = begin();
            float run = time - delay;
            if (duration <= 0 || loops >= 0 && run >= duration * loops)
            {
                running.Remove(this);
                Complete();
                return;
            }
            int loop = (int)(run / duration);
            float p = run / duration - loop;
            apply(Eval(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1 - p : p));
        }

        // Sets the end value and calls OnComplete once.
        void Complete()
        {
            if (apply == null) apply = begin();
            apply(1);
            try { onComplete?.Invoke(); }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }

        float Eval(float p)
        {
            switch (ease)
            {
                case Ease.InSine: return 1 - MathF.Cos(p * MathF.PI / 2);
                case Ease.InCirc: return 1 - MathF.Sqrt(1 - p * p);
                default: return p;
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform t, Vector3 end, float duration)
        {
            return Tween.To(t, duration, () => t.position, v => t.position = v, end);
        }

        public static Tween DOMoveX(this Transform t, float x, float duration)
        {
            return Tween.To(t, duration, () => t.position.x, v => t.position = new Vector3(v, t.position.y, t.position.z), x);
        }

        /// <summary>
        /// The game never asks for snapping.
        /// </summary>
        public static Tween DOMoveY(this Transform t, float y, float duration, bool snapping = false)
        {
            return Tween.To(t, duration, () => t.position.y, v => t.position = new Vector3(t.position.x, v, t.position.z), y);
        }

        public static Tween DOScale(this Transform t, Vector3 end, float duration)
        {
            return Tween.To(t, duration, () => t.localScale, v => t.localScale = v, end);
        }

        public static Tween DOScale(this Transform t, float end, float duration)
        {
            return t.DOScale(new Vector3(end, end, end), duration);
        }

        public static Tween DORotate(this Transform t, Vector3 end, float duration, RotateMode mode)
        {
            return Tween.To(t, duration, () => t.eulerAngles, v => t.eulerAngles = v, end);
        }

        /// <summary>
        /// elasticity only shapes the swing; here the punch always dies away evenly.
        /// </summary>
        public static Tween DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            return Tween.Shake(t, duration, () => t.localScale, v => t.localScale = v, punch, vibrato);
        }

        /// <summary>
        /// randomness (and snapping below) only shape the swing; here a shake swings along the
        /// strength. The game's shakes all fade out.
        /// </summary>
        public static Tween DOShakeScale(this Transform t, float duration, float strength, int vibrato, float randomness, bool fadeOut)
        {
            return Tween.Shake(t, duration, () => t.localScale, v => t.localScale = v, new Vector3(strength, strength, strength), vibrato);
        }

        public static Tween DOShakePosition(this Transform t, float duration, Vector3 strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            return Tween.Shake(t, duration, () => t.position, v => t.position = v, strength, vibrato);
        }

        public static Tween DOFade(this AudioSource source, float end, float duration)
        {
            return Tween.To(source, duration, () => source.volume, v => source.volume = v, end);
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tween DOFade(this Image image, float end, float duration)
        {
            return Tween.To(image, duration, () => image.color.a, v =>
            {
                Color c = image.color;
                image.color = new Color(c.r, c.g, c.b, v);
            }, end);
        }

        public static Tween DOFillAmount(this Image image, float end, float duration)
        {
            return Tween.To(image, duration, () => image.fillAmount, v => image.fillAmount = v, end);
        }

        public static Tween DOFade(this CanvasGroup group, float end, float duration)
        {
            return Tween.To(group, duration, () => group.alpha, v => group.alpha = v, end);
        }
    }
}
