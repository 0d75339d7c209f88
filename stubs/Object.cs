// Stand-in for Unity's Object, GameObject, Component, Behaviour, MonoBehaviour and Transform,
// written for this project (not Unity's code): a plain scene graph, nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a plain scene graph: each GameObject holds a list of components with its Transform
    /// first, and transforms link parents and children. A destroyed object compares equal to null.
    /// Instantiate copies a GameObject tree, registers the new components with Engine and wakes
    /// them once Engine.loaded is set. Destroy only queues the object in Engine.pendingDestroy.
    /// </summary>
    public class Object
    {
        internal bool destroyed;
        string objectName = "";

        public string name { get => GetName(); set => SetName(value); }
        internal virtual string GetName() => objectName;
        internal virtual void SetName(string value) => objectName = value;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        // Copies a GameObject with its children and components, or a texture; the copy is in the scene.
        public static Object Instantiate(Object original)
        {
            if (original is GameObject template)
            {
                var added = new List<Component>();
                var copy = template.CloneTree(null, added);
                copy.name = template.name + "(Clone)";
                foreach (var c in added) Engine.Register(c);
                if (Engine.loaded) foreach (var c in added) Engine.Wake(c);
                return copy;
            }
            // Only a GameObject or a Texture2D can be copied, and anything else, a Component
            // included, throws. Unity also copies other objects, and for a Component it copies the
            // component's GameObject and returns the copied component.
            if (original is Texture2D texture) return texture.Copy();
            throw new ArgumentException("Instantiate: cannot copy " + original);
        }

        public static void Destroy(Object obj)
        {
            if (!IsNull(obj) && !Engine.pendingDestroy.Contains(obj)) Engine.pendingDestroy.Add(obj);
        }

        public static void DestroyObject(Object obj) => Destroy(obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool template;
        public int layer;

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool template)
        {
            this.name = name;
            this.template = template;
            Attach(new Transform());
            if (!template) Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];

        internal T Attach<T>(T c) where T : Component
        {
            c.owner = this;
            components.Add(c);
            return c;
        }

        public Component AddComponent(Type type)
        {
            var c = Attach((Component)Activator.CreateInstance(type));
            if (!template)
            {
                Engine.Register(c);
                if (Engine.loaded) Engine.Wake(c);
            }
            return c;
        }

        public Component AddComponent(string className) => AddComponent(Engine.FindType(className));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public Component GetComponent(string typeName) => components.Find(c => c.GetType().Name == typeName);

        public Component GetComponentInChildren(Type type)
        {
            foreach (var t in transform.Walk()) { var c = t.gameObject.GetComponent(type); if (c != null) return c; }
            return null;
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var found = new List<Component>();
            // includeInactive is not read, so every matching component in the tree is returned,
            // unlike Unity, which leaves out inactive objects unless it is true.
            foreach (var t in transform.Walk()) found.AddRange(t.gameObject.components.FindAll(type.IsInstanceOfType));
            return found.ToArray();
        }

        public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
        public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
        public Collider collider => (Collider)GetComponent(typeof(Collider));
        public Camera camera => (Camera)GetComponent(typeof(Camera));
        public Animation animation => (Animation)GetComponent(typeof(Animation));
        public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
        public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));

        // A root (by name) in the scene, then a path of children: "a/b/c"; a bare name matches anywhere.
        public static GameObject Find(string name)
        {
            var parts = name.Split('/');
            foreach (var go in Engine.objects)
            {
                if (go.destroyed || go.name != parts[0]) continue;
                if (parts.Length == 1) return go;
                if (go.transform.parent != null) continue;
                var t = go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                if (t != null) return t.gameObject;
            }
            return null;
        }

        internal GameObject CloneTree(Transform parent, List<Component> added)
        {
            var copy = new GameObject(name) { layer = layer };
            var t = copy.transform;
            t.localPosition = transform.localPosition;
            t.localRotation = transform.localRotation;
            t.localScale = transform.localScale;
            if (parent != null) { t.parentTransform = parent; parent.children.Add(t); }
            foreach (var c in components)
                if (!(c is Transform)) added.Add(copy.Attach(c.CloneFor(copy)));
            foreach (var child in transform.children) child.gameObject.CloneTree(t, added);
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        internal bool started;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        internal override string GetName() => owner.name;
        internal override void SetName(string value) => owner.name = value;

        public Rigidbody rigidbody => owner.rigidbody;
        public Renderer renderer => owner.renderer;
        public Collider collider => owner.collider;
        public Camera camera => owner.camera;
        public Animation animation => owner.animation;
        public AudioSource audio => owner.audio;
        public GUITexture guiTexture => owner.guiTexture;

        public Component GetComponent(Type type) => owner.GetComponent(type);
        public Component GetComponent(string typeName) => owner.GetComponent(typeName);
        public Component GetComponentInChildren(Type type) => owner.GetComponentInChildren(type);
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) => owner.GetComponentsInChildren(type, includeInactive);

        // Field values are copied; a component with inner state of its own copies that too.
        internal virtual Component CloneFor(GameObject newOwner)
        {
            // The copy is shallow. A field that refers to an object or component inside the copied
            // tree still points at the original, unlike Unity, which points such references at the
            // copy.
            var c = (Component)MemberwiseClone();
            c.owner = newOwner;
            c.started = false;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => Engine.timers.Add((Time.time + time, this, methodName));

        public static void print(object message) => Console.WriteLine(message);
    }

    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position; Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p; rotation = r;
            }
        }

        public Vector3 position
        {
            // Parent scale is not used here, unlike Unity, where a parent's scale also scales its
            // children's local positions.
            get => parentTransform == null ? localPosition : parentTransform.rotation * localPosition + parentTransform.position;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        public void Translate(Vector3 translation) => Translate(translation, Space.Self);
        public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.Self ? rotation * translation : translation;
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 forward = worldPosition - position;
            if (forward.sqrMagnitude > 0) rotation = Quaternion.LookRotation(forward);
        }
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void DetachChildren()
        {
            foreach (var child in children.ToArray()) child.parent = null;
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.Find(c => !c.owner.destroyed && c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();

        // This transform and every descendant, depth first.
        internal IEnumerable<Transform> Walk()
        {
            yield return this;
            foreach (var child in children.ToArray())
                foreach (var t in child.Walk()) yield return t;
        }
    }
}
