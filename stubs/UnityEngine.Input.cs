// Stand-in for Unity's touch input and picking (UnityEngine): Input, KeyCode, Camera, Physics,
// RaycastHit and BoxCollider. The host sets the pointer for the next frame; the camera looks straight
// at the UI, so a screen point is a world point and a ray hits the collider under it.
namespace UnityEngine
{
    /// <summary>
    /// Set(...) and SetEscape() hold for the next Engine.Frame, which clears them at its end.
    /// </summary>
    public static class Input
    {
        static bool down, held, up, escape;

        public static Vector3 mousePosition { get; private set; }

        public static void Set(Vector3 position, bool down, bool held, bool up)
        {
            mousePosition = position;
            Input.down = down;
            Input.held = held;
            Input.up = up;
        }

        public static void SetEscape() => escape = true;

        public static bool GetKeyDown(string name) => name == "mouse 0" && down;
        public static bool GetKey(string name) => name == "mouse 0" && held;
        public static bool GetKeyUp(string name) => name == "mouse 0" && up;
        public static bool GetKeyDown(KeyCode key) => escape; // Escape is the only key

        internal static void Clear() => down = held = up = escape = false;
    }

    public enum KeyCode { Escape = 27 }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
    }

    public class BoxCollider : Component { }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Hits the top-most active object with a BoxCollider whose rect (sizeDelta times its lossy
        /// scale, centred on its position) holds the ray's point; the top-most is the last one in
        /// hierarchy order, as it is drawn last. An object scaled to 0 cannot be hit.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            Transform top = null;
            foreach (GameObject root in Engine.Roots) top = LastHit(root.transform, ray.origin) ?? top;
            hitInfo = new RaycastHit { point = ray.origin, transform = top };
            return top != null;
        }

        static Transform LastHit(Transform node, Vector3 point)
        {
            if (!node.gameObject.activeSelf) return null;
            Transform hit = null;
            if (node.GetComponent<BoxCollider>() != null)
            {
                Vector3 offset = point - node.position, size = Vector3.Scale(node.lossyScale, ((RectTransform)node).sizeDelta);
                if (System.Math.Abs(offset.x) * 2 < size.x && System.Math.Abs(offset.y) * 2 < size.y) hit = node;
            }
            foreach (Transform child in node.children) hit = LastHit(child, point) ?? hit;
            return hit;
        }
    }
}
