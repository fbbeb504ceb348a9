// Stand-in for Unity: plain physics. Bodies with gravity and drag, static axis-aligned boxes that
// push bodies out, triggers, the layer matrix, wheels that ride on boxes, joints that hold two bodies
// together, raycasts and the camera ray.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Moves each active Rigidbody once per frame through Physics.Step. Wheels over a static box
    /// drive and steer the body, and otherwise gravity pulls it; then it is pushed out of every
    /// non-trigger static box it sits in, and joints merge connected bodies. Unlike Unity, bodies
    /// never collide with each other or with colliders under a Rigidbody and never rotate from
    /// contact, and only enter events are sent, to the moving body's scripts alone.
    /// </summary>
    public enum ForceMode { Impulse }

    public class Rigidbody : Component
    {
        bool kinematic;
        HashSet<Collider> touched = new HashSet<Collider>();

        /// <summary>
        /// sleepThreshold, like centerOfMass below, is never read here, so neither has the effect
        /// it has in Unity.
        /// </summary>
        public float mass = 1, drag, sleepThreshold;
        public Vector3 velocity, centerOfMass;
        public bool useGravity = true, detectCollisions = true;

        /// <summary>A body made kinematic stops.</summary>
        public bool isKinematic
        {
            get => kinematic;
            set { kinematic = value; if (value) velocity = Vector3.zero; }
        }

        public void AddForce(Vector3 force, ForceMode mode) => velocity += force / mass;
        /// <summary>
        /// The position changes at once, whereas Unity applies it during the next physics step.
        /// </summary>
        public void MovePosition(Vector3 position) => transform.position = position;

        internal void Step(float dt, List<BoxCollider> statics)
        {
            if (kinematic)
            {
                touched.Clear();
                return;
            }
            Transform t = transform;
            List<WheelCollider> wheels = GetComponentsInChildren<WheelCollider>().Where(w => w.enabled && w.gameObject.activeInHierarchy).ToList();
            List<WheelCollider> grounded = wheels.Where(w => statics.Any(b => !b.isTrigger
                && Physics.Collide(b.gameObject.layer, w.gameObject.layer) && b.Below(w.transform.position, w.radius + 0.3f))).ToList();
            Vector3 v = velocity;
            if (useGravity && grounded.Count == 0)
                v += Physics.gravity * dt;
            v *= System.Math.Max(0, 1 - drag * dt);
            if (grounded.Count > 0)
            {
                v.y = System.Math.Max(0, v.y);
                foreach (WheelCollider w in grounded)
                {
                    v += t.rotation * Quaternion.Euler(0, w.steerAngle, 0) * Vector3.forward * (w.motorTorque / w.radius / mass * dt);
                    float keep = System.Math.Max(0, 1 - w.brakeTorque / mass * dt);
                    v = new Vector3(v.x * keep, v.y, v.z * keep);
                }
                float speed = Vector3.Dot(v, t.forward);
                List<WheelCollider> steering = grounded.Where(w => w.steerAngle != 0 && w.transform.localPosition.z != 0).ToList();
                if (steering.Count > 0)
                {
                    double rate = steering.Average(w => speed * System.Math.Tan(w.steerAngle * System.Math.PI / 180) / w.transform.localPosition.z);
                    Quaternion turn = Quaternion.Euler(0, (float)(rate * dt * 180 / System.Math.PI), 0);
                    t.rotation = turn * t.rotation;
                    v = turn * v;
                }
            }
            foreach (WheelCollider w in wheels)
                w.rpm = Vector3.Dot(v, t.forward) / (2 * Mathf.PI * w.radius) * 60;
            t.position += v * dt;
            velocity = v;
            if (!detectCollisions)
            {
                touched.Clear();
                return;
            }
            var touching = new HashSet<Collider>();
            foreach (BoxCollider box in statics)
            {
                if (!Physics.Collide(box.gameObject.layer, gameObject.layer) || !box.Contains(t.position))
                    continue;
                touching.Add(box);
                bool entered = !touched.Contains(box);
                if (box.isTrigger)
                {
                    if (entered)
                        SendMessage("OnTriggerEnter", box);
                    continue;
                }
                Vector3 before = velocity;
                t.position = box.PushOut(t.position, ref velocity);
                if (entered)
                    SendMessage("OnCollisionEnter", new Collision(box, before, t.position));
            }
            touched = touching;
        }
    }

    public class Collider : Behaviour
    {
        public bool isTrigger;

        /// <summary>
        /// MeshCollider and WheelCollider keep this default, so raycasts never hit them, unlike in
        /// Unity.
        /// </summary>
        internal virtual float? Cast(Vector3 origin, Vector3 direction) => null;
    }

    public class BoxCollider : Collider
    {
        Vector3 Min => transform.position - Half;
        Vector3 Max => transform.position + Half;
        Vector3 Half
        {
            get { Vector3 s = transform.lossyScale; return new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z)) / 2; }
        }

        internal bool Contains(Vector3 p)
        {
            Vector3 min = Min, max = Max;
            return p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;
        }

        /// <summary>True when the box's top lies at most reach below the point.</summary>
        internal bool Below(Vector3 p, float reach)
        {
            Vector3 min = Min, max = Max;
            return p.x >= min.x && p.x <= max.x && p.z >= min.z && p.z <= max.z && p.y >= max.y && p.y - max.y <= reach;
        }

        /// <summary>Moves the point out through the nearest face and clears that part of the velocity.</summary>
        internal Vector3 PushOut(Vector3 p, ref Vector3 velocity)
        {
            Vector3 min = Min, max = Max;
            float[] depth = { p.x - min.x, max.x - p.x, p.y - min.y, max.y - p.y, p.z - min.z, max.z - p.z };
            int face = System.Array.IndexOf(depth, depth.Min());
            switch (face / 2)
            {
                case 0: p.x = face == 0 ? min.x : max.x; velocity.x = 0; break;
                case 1: p.y = face == 2 ? min.y : max.y; velocity.y = 0; break;
                default: p.z = face == 4 ? min.z : max.z; velocity.z = 0; break;
            }
            return p;
        }

        internal override float? Cast(Vector3 origin, Vector3 direction)
        {
            if (Contains(origin))
                return null;
            Vector3 min = Min, max = Max;
            float near = 0, far = float.MaxValue;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (System.Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                        return null;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            return near <= far ? near : null;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;

        internal override float? Cast(Vector3 origin, Vector3 direction)
        {
            Vector3 s = transform.lossyScale;
            float r = radius * System.Math.Max(System.Math.Abs(s.x), System.Math.Max(System.Math.Abs(s.y), System.Math.Abs(s.z)));
            Vector3 toCentre = transform.position - origin;
            if (toCentre.magnitude < r)
                return null;
            float along = Vector3.Dot(toCentre, direction);
            float miss = Vector3.Dot(toCentre, toCentre) - along * along;
            if (along < 0 || miss > r * r)
                return null;
            return along - (float)System.Math.Sqrt(r * r - miss);
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
        public bool convex;
    }

    public struct JointSpring
    {
        public float spring, damper, targetPosition;
    }

    public class WheelCollider : Collider
    {
        public float radius = 0.5f, motorTorque, brakeTorque, steerAngle;
        /// <summary>
        /// The suspension spring is never read, so the wheel does not spring the body as it would
        /// in Unity.
        /// </summary>
        public JointSpring suspensionSpring;

        public float rpm { get; internal set; }
    }

    public class Joint : Component
    {
        public Rigidbody connectedBody;

        /// <summary>
        /// Both bodies take the mass-weighted mean of their positions and velocities; a kinematic
        /// body stays put and the other comes to it; a body of mass 0 follows the other.
        /// </summary>
        internal void Hold()
        {
            // Unlike Unity's FixedJoint, which keeps the bodies' offset, this places the two
            // bodies on the same point and does not hold their rotation.
            Rigidbody body = GetComponent<Rigidbody>();
            float share = body.isKinematic ? 1 : connectedBody.isKinematic ? 0 : body.mass / (body.mass + connectedBody.mass);
            Vector3 position = body.transform.position * share + connectedBody.transform.position * (1 - share);
            Vector3 velocity = body.velocity * share + connectedBody.velocity * (1 - share);
            foreach (Rigidbody held in new[] { body, connectedBody })
                if (!held.isKinematic)
                {
                    held.transform.position = position;
                    held.velocity = velocity;
                }
        }
    }

    public class FixedJoint : Joint
    {
    }

    public class HingeJoint : Joint
    {
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        readonly Collider other;

        internal Collision(Collider other, Vector3 relativeVelocity, Vector3 point)
        {
            this.other = other;
            this.relativeVelocity = relativeVelocity;
            contacts = new[] { new ContactPoint { point = point } };
        }

        public GameObject gameObject => other.gameObject;
        public Transform transform => other.transform;
        public Vector3 relativeVelocity { get; }
        public ContactPoint[] contacts { get; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        internal float distance;
        internal Collider collider;
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        public static void IgnoreLayerCollision(int layer1, int layer2) =>
            ignored.Add((System.Math.Min(layer1, layer2), System.Math.Max(layer1, layer2)));

        internal static bool Collide(int layer1, int layer2) =>
            !ignored.Contains((System.Math.Min(layer1, layer2), System.Math.Max(layer1, layer2)));

        static List<T> OnActiveObjects<T>() => Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        static IEnumerable<Collider> Colliders() => OnActiveObjects<Collider>().Where(c => c.enabled).ToList();

        internal static void Step(float dt)
        {
            List<BoxCollider> statics = Colliders().OfType<BoxCollider>().Where(c => c.GetComponentInParent<Rigidbody>() == null).ToList();
            foreach (Rigidbody body in OnActiveObjects<Rigidbody>())
                if (!body.destroyed)
                    body.Step(dt, statics);
            foreach (Joint joint in OnActiveObjects<Joint>())
                if (joint.connectedBody && joint.connectedBody.gameObject.activeInHierarchy)
                    joint.Hold();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) =>
            Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

        /// <summary>The nearest box or sphere along the ray, leaving out shapes that hold its start.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            Vector3 d = direction.normalized;
            hitInfo = default;
            bool found = false;
            foreach (Collider c in Colliders())
            {
                float? distance = c.Cast(origin, d);
                if (distance.HasValue && distance.Value <= maxDistance && (!found || distance.Value < hitInfo.distance))
                {
                    hitInfo = new RaycastHit { point = origin + d * distance.Value, distance = distance.Value, collider = c };
                    found = true;
                }
            }
            return found;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;

        /// <summary>From the camera through a point of the 960 x 600 screen.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            // The ray starts at the camera's position, whereas Unity's starts on the near clip
            // plane.
            float t = (float)System.Math.Tan(fieldOfView * System.Math.PI / 360);
            var local = new Vector3((position.x / 960 * 2 - 1) * t * 960 / 600, (position.y / 600 * 2 - 1) * t, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
