// Stand-in for Unity UI: the canvas (Canvas, CanvasGroup in UnityEngine), the UI components and the
// grid layout (UnityEngine.UI), and UnityEvent (UnityEngine.Events). Nothing is drawn; the
// components hold the state the scripts set, and the grid layout really places its panel's children.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public float scaleFactor => 1;

        /// <summary>Lays out every grid that changed, now.</summary>
        public static void ForceUpdateCanvases() => LayoutRebuilder.RebuildDirty();
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
    }

    /// <summary>
    /// A press is onClick.Invoke(); the host presses only active, enabled buttons.
    /// </summary>
    public class Button : Behaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
        public Image image { get; set; }
    }

    public class ScrollRect : Behaviour { }

    /// <summary>
    /// Places the active children of its panel row by row from the panel's top-left corner, as many
    /// cells to a row as fit the panel's width (at least one), and sizes each child to the cell. It
    /// runs at the end of the frame after its children, their activity, the cell size or the panel's
    /// size changed, or when forced; positions set by code in between stay until then.
    /// </summary>
    public class GridLayoutGroup : Behaviour
    {
        Vector2 cell = new Vector2(100, 100);
        internal bool dirty = true;

        public Vector2 cellSize
        {
            get => cell;
            set
            {
                cell = value;
                dirty = true;
            }
        }

        internal void Apply()
        {
            dirty = false;
            Vector2 size = ((RectTransform)transform).sizeDelta;
            int columns = Math.Max(1, (int)(size.x / cell.x + 1e-4f));
            int index = 0;
            foreach (Transform child in transform.children)
            {
                if (!child.gameObject.activeSelf) continue;
                ((RectTransform)child).sizeDelta = cell;
                child.localPosition = new Vector3(-size.x / 2 + cell.x * (index % columns + 0.5f), size.y / 2 - cell.y * (index / columns + 0.5f), 0);
                index++;
            }
        }
    }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) => layoutRoot.GetComponent<GridLayoutGroup>()?.Apply();

        /// <summary>Lays out the changed grids of active panels.</summary>
        internal static void RebuildDirty()
        {
            foreach (GameObject obj in Engine.objects.ToArray())
            {
                GridLayoutGroup grid = obj.GetComponent<GridLayoutGroup>();
                if (grid != null && grid.dirty && obj.activeInHierarchy) grid.Apply();
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// Listeners run in the order they were added; what one throws is logged and the next still
    /// runs.
    /// </summary>
    public abstract class UnityEventBase
    {
        readonly List<Delegate> listeners = new List<Delegate>();

        protected void AddCall(Delegate listener) => listeners.Add(listener);

        protected void InvokeCalls(params object[] args)
        {
            foreach (Delegate listener in listeners.ToArray())
            {
                try
                {
                    listener.DynamicInvoke(args);
                }
                catch (TargetInvocationException e)
                {
                    Debug.Log(e.InnerException);
                }
            }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddCall(call);
        public void Invoke() => InvokeCalls();
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => AddCall(call);
        public void Invoke(T0 arg0) => InvokeCalls(arg0);
    }
}
