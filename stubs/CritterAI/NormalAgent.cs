// Stand-in for the CritterAI navigation agent NormalAgent: plain C# replacement, not CritterAI's code.
// There is no navigation mesh on this host: the agent walks in a straight line.
using System;
using UnityEngine;

namespace org.critterai.nav.u3d
{
    /// <summary>
    /// Moves its object to targetPosition. A target that differs from lastTargetPositionTmp is a
    /// new goal: it is copied there, NewGoal is raised, and each Update then moves the object
    /// straight toward it (turned to face its way) at its group's speed, until it arrives and
    /// ReachedGoal is raised. Setting lastTargetPositionTmp to an unreachable value makes the
    /// next target a new goal even when it equals the old one. While disabled the agent stands
    /// still; enabled again, it goes on toward the goal it had.
    /// </summary>
    public class NormalAgent : MonoBehaviour
    {
        /// <summary>
        /// Metres per second by group: 0 walk, 1 run, 2 car, 3 sneak, 4 slow run; other groups
        /// walk.
        /// </summary>
        static readonly float[] sGroupSpeeds = { 1.4f, 3.5f, 8f, 1f, 2.5f };

        public int agentGroup;

        public Vector3 targetPosition;

        public Vector3 lastTargetPositionTmp;

        public event EventHandler<NavigationEvent> OnNavEvent;

        bool mHasGoal;

        /// <summary>Changes the group, and with it the speed.</summary>
        public void ChangeGroup(int group)
        {
            agentGroup = group;
        }

        /// <summary>The navigation mesh is everywhere here: the nearest point is the position itself.</summary>
        public NavmeshPoint GetNearestPoint(Vector3 position)
        {
            return new NavmeshPoint(1, position);
        }

        void Update()
        {
            if (targetPosition != lastTargetPositionTmp)
            {
                lastTargetPositionTmp = targetPosition;
                mHasGoal = true;
                Raise(NavEventType.NewGoal);
            }

            if (!mHasGoal)
                return;

            Transform t = transform;
            Vector3 position = t.position;
            Vector3 way = targetPosition - position;
            float step = Speed() * Time.deltaTime;

            Vector3 flat = new Vector3(way.x, 0f, way.z);
            if (flat.sqrMagnitude > 1e-6f)
                t.rotation = Quaternion.LookRotation(flat, Vector3.up);

            if (way.magnitude <= step)
            {
                t.position = targetPosition;
                mHasGoal = false;
                Raise(NavEventType.ReachedGoal);
            }
            else
            {
                t.position = position + way.normalized * step;
            }
        }

        float Speed()
        {
            return agentGroup >= 0 && agentGroup < sGroupSpeeds.Length ? sGroupSpeeds[agentGroup] : sGroupSpeeds[0];
        }

        void Raise(NavEventType type)
        {
            EventHandler<NavigationEvent> handler = OnNavEvent;
            if (handler != null)
                handler(this, new NavigationEvent(type));
        }
    }
}
