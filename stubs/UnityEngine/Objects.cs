// Stand-in for Unity: objects, components, scripts and the transform hierarchy.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Object identity, the GameObject with its component list, and the Transform tree. World
    /// position, rotation and scale are derived from the parent chain each time they are read
    /// rather than stored.
    /// </summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        public static void Destroy(Object obj) => Engine.Destroy(obj);
        /// <summary>
        /// Only GameObjects can be copied here: a component passed in becomes null through the
        /// cast, whereas Unity copies the component's whole object and returns the copy's
        /// component.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)Engine.Instantiate(original as GameObject, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object =>
            (T)(Object)Engine.Instantiate(original as GameObject, (position, rotation));

        // A destroyed object compares equal to null and tests false.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly Transform transformComponent;
        internal bool inScene;
        internal string layoutPath;
        internal bool activeFlag = true;

        public int layer;
        /// <summary>
        /// Any string is accepted here, whereas Unity rejects a tag that is not defined in the
        /// project.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object", false, true) { }

        internal GameObject(string name, bool rect, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transformComponent = rect ? new RectTransform() : new Transform();
            transformComponent.owner = this;
            components.Add(transformComponent);
            if (inScene)
                Engine.objects.Add(this);
        }

        public Transform transform => transformComponent;
        public bool activeSelf => activeFlag;
        internal bool activeInHierarchy => activeFlag && (transformComponent.parentTransform == null || transformComponent.parentTransform.gameObject.activeInHierarchy);

        public T AddComponent<T>() where T : Component => (T)Engine.AddComponent(this, typeof(T), true);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T GetComponentInChildren<T>() => transformComponent.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => transformComponent.GetComponentsInChildren<T>();

        public void SetActive(bool value)
        {
            if (activeFlag == value)
                return;
            List<MonoBehaviour> before = Engine.ActiveScripts(this);
            activeFlag = value;
            List<MonoBehaviour> after = Engine.ActiveScripts(this);
            foreach (MonoBehaviour mb in before.Except(after))
                Engine.Call(mb, "OnDisable");
            foreach (MonoBehaviour mb in after.Except(before))
                Engine.Wake(mb);
        }

        /// <summary>
        /// Matches the whole name only. Unity's Find also takes a path with '/' and walks the
        /// hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => !o.destroyed && o.activeInHierarchy && o.name == name);
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transformComponent;
        public override string name { get => owner.name; set => owner.name = value; }

        public T GetComponent<T>() => owner.GetComponent<T>();

        /// <summary>This object's or a child's, depth first; plainly, inactive children are searched too.</summary>
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        /// <summary>
        /// Inactive children are included, unlike Unity's default, which leaves them out.
        /// </summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Collect(transform, found);
            return found.ToArray();
        }

        static void Collect<T>(Transform t, List<T> found)
        {
            found.AddRange(t.gameObject.components.OfType<T>());
            foreach (Transform child in t.children)
                Collect(child, found);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parentTransform)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null)
                    return c;
            }
            return default;
        }

        /// <summary>Calls the named method, public or not, on each script of this object.</summary>
        public void SendMessage(string methodName) => SendMessage(methodName, null);

        /// <summary>
        /// A name that no script defines is passed over silently, whereas Unity by default logs an
        /// error when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in owner.components.OfType<MonoBehaviour>().ToList())
                Engine.Call(mb, methodName, value);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        /// <summary>Runs the routine to its first yield at once; it resumes on a later frame.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent => parentTransform;

        Quaternion ParentRotation => parentTransform == null ? Quaternion.identity : parentTransform.rotation;
        internal Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => ParentRotation * localRotation;
            set => localRotation = Quaternion.Inverse(ParentRotation) * value;
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 localEulerAngles => localRotation.eulerAngles;
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        internal Vector3 TransformPoint(Vector3 local) => position + rotation * Vector3.Scale(lossyScale, local);

        internal Vector3 InverseTransformPoint(Vector3 world)
        {
            Vector3 s = lossyScale, d = Quaternion.Inverse(rotation) * (world - position);
            return new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
        }

        public Vector3 InverseTransformDirection(Vector3 direction) => Quaternion.Inverse(rotation) * direction;

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (!worldPositionStays)
                return;
            position = pos;
            rotation = rot;
            Vector3 ps = newParent == null ? Vector3.one : newParent.lossyScale;
            localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
        }

        /// <summary>Finds a child by name or by a path of names, inactive children included.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null)
                    return null;
            }
            return t;
        }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        public void LookAt(Vector3 worldPosition, Vector3 worldUp) =>
            rotation = Quaternion.LookRotation(worldPosition - position, worldUp);

        internal string Path => parentTransform == null ? name : parentTransform.Path + "/" + name;
    }

    public class RectTransform : Transform
    {
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            // The camera is ignored, the screen point is read as a world point, and the result is
            // always true.
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
    }
}
