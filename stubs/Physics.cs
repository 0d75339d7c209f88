// Stand-in for Unity's physics, written for this project (not Unity's code) and no physics engine:
// rigidbodies fall and drift, and a moving sphere meets axis-aligned boxes (DESIGN.md, "Physics").
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Step moves each awake, non-kinematic Rigidbody: gravity is added, then drag is applied, then
    /// it turns by its angular velocity. Its SphereCollider is then swept against each BoxCollider
    /// it does not ignore, stopping at the earliest face it is moving into, and the speed along
    /// that face's normal is reflected using the averaged bounciness. Both objects get
    /// OnCollisionEnter only in a step where the pair was not already in touching. A body without a
    /// SphereCollider passes through everything.
    /// </summary>
    public enum ForceMode { Force, Impulse }

    public enum CollisionFlags { None }

    public class PhysicMaterial : Object
    {
        public float bouncyness;
    }

    public class Collider : Component
    {
        PhysicMaterial ownMaterial;

        public PhysicMaterial material { get => ownMaterial ??= new PhysicMaterial(); set => ownMaterial = value; }

        internal override Component CloneFor(GameObject newOwner)
        {
            var copy = (Collider)base.CloneFor(newOwner);
            copy.ownMaterial = ownMaterial == null ? null : new PhysicMaterial { bouncyness = ownMaterial.bouncyness };
            return copy;
        }
    }

    // Axis aligned, centred on its object, size in world units.
    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class CharacterController : Collider
    {
        /// <summary>
        /// Moves by the full motion without meeting any collider and always returns None, unlike
        /// Unity, which stops at colliders and reports the sides that were hit.
        /// </summary>
        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }
    }

    public struct ContactPoint
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
    }

    // What one side of a contact learns about the other side.
    public class Collision
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
        public GameObject gameObject => collider.gameObject;
        public Rigidbody rigidbody => collider.rigidbody;
        public Vector3 relativeVelocity { get; internal set; }
        public ContactPoint[] contacts { get; internal set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float drag, angularDrag = 0.05f, mass = 1f;
        public bool isKinematic, freezeRotation;
        public int solverIterationCount = 6;
        public Vector3 centerOfMass, inertiaTensor = Vector3.one;
        /// <summary>
        /// Only Sleep sets this flag, so unlike Unity a body never falls asleep by itself.
        /// </summary>
        internal bool sleeping;

        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }

        public void Sleep() { sleeping = true; velocity = Vector3.zero; angularVelocity = Vector3.zero; }

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        public void AddForce(Vector3 force, ForceMode mode) { velocity += Scaled(force, mode); sleeping = false; }
        public void AddTorque(Vector3 torque, ForceMode mode) { angularVelocity += Scaled(torque, mode); sleeping = false; }

        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
        {
            AddForce(force, mode);
            AddTorque(Vector3.Cross(position - (transform.position + transform.rotation * centerOfMass), force), mode);
        }

        Vector3 Scaled(Vector3 amount, ForceMode mode) => mode == ForceMode.Force ? amount * (Time.fixedDeltaTime / mass) : amount / mass;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();
        static readonly HashSet<(Collider, Collider)> ignoredPairs = new HashSet<(Collider, Collider)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset()
        {
            gravity = new Vector3(0f, -9.81f, 0f);
            ignoredLayers.Clear(); ignoredPairs.Clear(); touching.Clear();
        }

        public static void IgnoreLayerCollision(int layer1, int layer2) => IgnoreLayerCollision(layer1, layer2, true);
        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            var pair = (Mathf.Min(layer1, layer2), Mathf.Max(layer1, layer2));
            if (ignore) ignoredLayers.Add(pair); else ignoredLayers.Remove(pair);
        }

        public static void IgnoreCollision(Collider collider1, Collider collider2)
        {
            ignoredPairs.Add((collider1, collider2));
            ignoredPairs.Add((collider2, collider1));
        }

        static Transform Root(Transform t) { while (t.parent != null) t = t.parent; return t; }

        static bool Ignored(Collider a, Collider b) =>
            Root(a.transform) == Root(b.transform) || ignoredPairs.Contains((a, b)) ||
            ignoredLayers.Contains((Mathf.Min(a.gameObject.layer, b.gameObject.layer), Mathf.Max(a.gameObject.layer, b.gameObject.layer)));

        internal static void Step(float dt)
        {
            var boxes = new List<BoxCollider>();
            var bodies = new List<Rigidbody>();
            foreach (var c in Engine.components)
            {
                if (c.destroyed) continue;
                if (c is BoxCollider box) boxes.Add(box);
                if (c is Rigidbody body && !body.isKinematic && !body.sleeping) bodies.Add(body);
            }
            var now = new HashSet<(Collider, Collider)>();
            foreach (var body in bodies)
            {
                body.velocity = (body.velocity + gravity * dt) * (1f / (1f + body.drag * dt));
                body.angularVelocity *= 1f / (1f + body.angularDrag * dt);
                Transform t = body.transform;
                if (!body.freezeRotation && body.angularVelocity.sqrMagnitude > 0)
                    t.rotation = Quaternion.AngleAxis(body.angularVelocity.magnitude * dt * Mathf.Rad2Deg, body.angularVelocity.normalized) * t.rotation;
                Vector3 start = t.position, move = body.velocity * dt;
                var sphere = (SphereCollider)body.GetComponent(typeof(SphereCollider));
                BoxCollider hitBox = null;
                float hitTime = 1f;
                Vector3 normal = Vector3.zero;
                if (sphere != null)
                    foreach (var box in boxes)
                        if (!Ignored(sphere, box) && Sweep(start, move, box, sphere.radius, out float time, out Vector3 n) && time <= hitTime && Vector3.Dot(body.velocity, n) < 0)
                        { hitBox = box; hitTime = time; normal = n; }
                t.position = start + move * hitTime;
                if (hitBox == null) continue;
                // Put back on the face; the speed along the normal is reflected and scaled.
                Vector3 impact = body.velocity;
                float bounce = (sphere.material.bouncyness + hitBox.material.bouncyness) / 2f;
                body.velocity = impact - normal * ((1f + bounce) * Vector3.Dot(impact, normal));
                now.Add((sphere, hitBox));
                if (touching.Contains((sphere, hitBox))) continue;
                Vector3 other = hitBox.rigidbody != null ? hitBox.rigidbody.velocity : Vector3.zero;
                var point = new ContactPoint { point = t.position - normal * sphere.radius, normal = normal };
                Tell(sphere.gameObject, new Collision { collider = hitBox, relativeVelocity = impact - other, contacts = new[] { point } });
                Tell(hitBox.gameObject, new Collision { collider = sphere, relativeVelocity = other - impact, contacts = new[] { new ContactPoint { point = point.point, normal = -normal } } });
            }
            touching = now;
        }

        static void Tell(GameObject go, Collision collision)
        {
            // Only OnCollisionEnter is sent, unlike Unity, which also sends OnCollisionStay and
            // OnCollisionExit.
            foreach (var c in go.components.ToArray())
                if (c is MonoBehaviour) Engine.Send(c, "OnCollisionEnter", collision);
        }

        // The first time along start..start+move at which the sphere touches the box (slab test on
        // the box grown by the radius), with the face's outward normal; a start inside (or on a
        // face) counts at time 0 with the normal of the nearest face.
        static bool Sweep(Vector3 start, Vector3 move, BoxCollider box, float radius, out float time, out Vector3 normal)
        {
            Vector3 centre = box.transform.position;
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity, depth = float.PositiveInfinity;
            Vector3 entryNormal = Vector3.zero, nearestFace = Vector3.zero;
            time = 0f;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                float p = Get(start, i), d = Get(move, i), half = Get(box.size, i) / 2f + radius;
                float min = Get(centre, i) - half, max = Get(centre, i) + half;
                if (d == 0f && (p < min || p > max)) return false;
                if (d != 0f)
                {
                    float t1 = (min - p) / d, t2 = (max - p) / d;
                    if (Mathf.Min(t1, t2) > enter) { enter = Mathf.Min(t1, t2); entryNormal = Axis(i, d > 0 ? -1f : 1f); }
                    exit = Mathf.Min(exit, Mathf.Max(t1, t2));
                }
                if (p - min < depth) { depth = p - min; nearestFace = Axis(i, -1f); }
                if (max - p < depth) { depth = max - p; nearestFace = Axis(i, 1f); }
            }
            if (enter > exit || enter > 1f || exit < 0f) return false;
            time = Mathf.Max(enter, 0f);
            normal = enter >= 0f ? entryNormal : nearestFace;
            return true;
        }

        static Vector3 Axis(int i, float sign) => new Vector3(i == 0 ? sign : 0f, i == 1 ? sign : 0f, i == 2 ? sign : 0f);

        static float Get(Vector3 v, int i) => i == 0 ? v.x : i == 1 ? v.y : v.z;
    }
}
