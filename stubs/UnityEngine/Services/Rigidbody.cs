// Stand-in for UnityEngine.Rigidbody, ForceMode, Collision and ContactPoint: plain C# replacement, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// A physics body with a plain simulation: it keeps what scripts set. Forces change velocity
    /// as one fixed step would (instant modes at once), each fixed step moves a non-kinematic body
    /// by its velocity (Physics.Simulate, no collisions), and kinematic bodies ignore forces.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity = Vector3.zero;
        public Vector3 angularVelocity = Vector3.zero;
        public bool useGravity = true;
        public bool isKinematic;
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public bool freezeRotation;
        public bool detectCollisions = true;
        public float maxAngularVelocity = 7f;
        public Vector3 centerOfMass = Vector3.zero;
        bool mSleeping;

        /// <summary>Every body made, for Physics.Simulate (destroyed ones are dropped there).</summary>
        internal static readonly List<Rigidbody> sAll = new List<Rigidbody>();

        public Rigidbody() { sAll.Add(this); }

        /// <summary>The body's world position: its transform's.</summary>
        public Vector3 position
        {
            get { return transform.position; }
            set { transform.position = value; }
        }

        public Quaternion rotation
        {
            get { return transform.rotation; }
            set { transform.rotation = value; }
        }

        public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }

        /// <summary>Changes velocity by what one fixed step of this force would add.</summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic)
                return;
            float m = Math.Max(mass, 1e-7f);
            switch (mode)
            {
                case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / m); break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / m; break;
                case ForceMode.VelocityChange: velocity += force; break;
            }
            mSleeping = false;
        }

        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }

        public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }

        public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force), ForceMode.Force); }

        public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }

        /// <summary>Adds the force at the body; the turning part is not modelled.</summary>
        public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force, ForceMode.Force); }

        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) { AddForce(force, mode); }

        public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }

        /// <summary>Changes angularVelocity as AddForce changes velocity (unit inertia).</summary>
        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            if (isKinematic)
                return;
            float m = Math.Max(mass, 1e-7f);
            switch (mode)
            {
                case ForceMode.Force: angularVelocity += torque * (Time.fixedDeltaTime / m); break;
                case ForceMode.Acceleration: angularVelocity += torque * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: angularVelocity += torque / m; break;
                case ForceMode.VelocityChange: angularVelocity += torque; break;
            }
            mSleeping = false;
        }

        public void AddRelativeTorque(Vector3 torque) { AddTorque(transform.TransformDirection(torque), ForceMode.Force); }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode) { AddTorque(transform.TransformDirection(torque), mode); }

        /// <summary>
        /// Pushes the body away from the explosion, with the force falling off linearly to zero at
        /// the radius (radius 0: no falloff); upwardsModifier moves the explosion down.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius,
            float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            Vector3 body = worldCenterOfMass;
            float distance = (body - explosionPosition).magnitude;
            if (explosionRadius > 0f && distance > explosionRadius)
                return;
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            Vector3 dir = body - from;
            dir = dir.sqrMagnitude < 1e-12f ? Vector3.up : dir.normalized;
            float falloff = explosionRadius > 0f ? 1f - distance / explosionRadius : 1f;
            AddForce(dir * (explosionForce * falloff), mode);
        }

        public void MovePosition(Vector3 position) { transform.position = position; }

        public void MoveRotation(Quaternion rot) { transform.rotation = rot; }

        public void Sleep() { mSleeping = true; }

        public void WakeUp() { mSleeping = false; }

        public bool IsSleeping() { return mSleeping; }

        /// <summary>The velocity of a point of the body: linear plus the turning part.</summary>
        public Vector3 GetPointVelocity(Vector3 worldPoint)
        {
            return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass);
        }
    }

    /// <summary>How AddForce reads its vector.</summary>
    public enum ForceMode
    {
        Force = 0,
        Impulse = 1,
        VelocityChange = 2,
        Acceleration = 5
    }

    /// <summary>
    /// What OnCollisionEnter/Stay/Exit receive. The stand-in never simulates contacts, so only a
    /// host or a test makes these, with the public constructor.
    /// </summary>
    public class Collision : IEnumerable
    {
        Collider m_Collider;
        Vector3 m_RelativeVelocity;
        ContactPoint[] m_Contacts;

        public Collision() { m_Contacts = new ContactPoint[0]; }

        /// <summary>A collision with the other collider (stand-in only: Unity makes these itself).</summary>
        public Collision(Collider other, Vector3 relativeVelocity, params ContactPoint[] contacts)
        {
            m_Collider = other;
            m_RelativeVelocity = relativeVelocity;
            m_Contacts = contacts ?? new ContactPoint[0];
        }

        public Vector3 relativeVelocity { get { return m_RelativeVelocity; } }

        public Collider collider { get { return m_Collider; } }

        /// <summary>The other collider's body, or null.</summary>
        public Rigidbody rigidbody { get { return m_Collider == null ? null : m_Collider.attachedRigidbody; } }

        /// <summary>The other body's transform, or the other collider's when it has no body.</summary>
        public Transform transform
        {
            get
            {
                Rigidbody body = rigidbody;
                if (body != null)
                    return body.transform;
                return m_Collider == null ? null : m_Collider.transform;
            }
        }

        public GameObject gameObject
        {
            get
            {
                Transform t = transform;
                return t == null ? null : t.gameObject;
            }
        }

        public ContactPoint[] contacts { get { return m_Contacts; } }

        public IEnumerator GetEnumerator() { return m_Contacts.GetEnumerator(); }
    }

    /// <summary>One point of contact of a Collision.</summary>
    public struct ContactPoint
    {
        Vector3 m_Point;
        Vector3 m_Normal;
        Collider m_ThisCollider;
        Collider m_OtherCollider;
        float m_Separation;

        /// <summary>A contact point (stand-in only: Unity makes these itself).</summary>
        public ContactPoint(Vector3 point, Vector3 normal, Collider thisCollider, Collider otherCollider, float separation = 0f)
        {
            m_Point = point;
            m_Normal = normal;
            m_ThisCollider = thisCollider;
            m_OtherCollider = otherCollider;
            m_Separation = separation;
        }

        public Vector3 point { get { return m_Point; } }

        public Vector3 normal { get { return m_Normal; } }

        public Collider thisCollider { get { return m_ThisCollider; } }

        public Collider otherCollider { get { return m_OtherCollider; } }

        public float separation { get { return m_Separation; } }
    }
}
