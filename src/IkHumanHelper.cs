/*
 * Bends a three-bone arm after animation so the hand reaches a target, with the elbow turned
 * toward an elbow target. CalculateIk gets the shoulder angle from the bone lengths and
 * temporarily reparents the bones under correction objects aimed along each bone. It rotates those
 * objects toward the targets, restores the original hierarchy, then blends with the animated pose
 * by transition. This component's own transform is moved each frame as the working frame.
 */
using UnityEngine;
using jalriNor.Unity;

public class IkHumanHelper : MonoBehaviour {

    public bool isEnable = true;
    /// <summary>
    /// Blend weight, clamped to 0..1 each frame: 0 keeps the animated rotations, 1 applies the full
    /// solve and 0.5 lands halfway.
    /// </summary>
    public float transition = 1;

    public Transform upperArm;
    public Transform foreArm;
    public Transform hand;

    public Transform elbowTarget;
    public Transform target;

    public bool adjustAnimation = false;

    private Quaternion upperArmStartRotation;
    private Quaternion foreArmStartRotation;
    private Quaternion handStartRotation;

    /// <summary>
    /// upperArm, foreArm, hand, target and elbowTarget must be assigned before Awake. The three
    /// correction objects are created once and reused every frame.
    /// </summary>
    void Awake() {
        upperArmAxisCorrection = new GameObject("upperArmAxisCorrection");
        foreArmAxisCorrection = new GameObject("foreArmAxisCorrection");
        handAxisCorrection = new GameObject("handAxisCorrection");
        upperArmStartRotation = upperArm.rotation;
        foreArmStartRotation = foreArm.rotation;
        handStartRotation = hand.rotation;
        targetRelativeStartPosition = target.position - upperArm.position;
        elbowTargetRelativeStartPosition = elbowTarget.position - upperArm.position;
    }

    private Vector3 targetRelativeStartPosition;
    private Vector3 elbowTargetRelativeStartPosition;
    void LateUpdate() {
        if (!isEnable) {
            return;
        }
        CalculateIk();
    }

    GameObject upperArmAxisCorrection;
    GameObject foreArmAxisCorrection;
    GameObject handAxisCorrection;

    void CalculateIk() {
        float a = Vector3.Distance(upperArm.position, foreArm.position);
        float b = Vector3.Distance(foreArm.position, hand.position);
        float c = a + b;

        float d = a;//or b

        // Capped at full arm length, so a target out of reach gives a straight arm instead of no
        // solution.
        float e =  Vector3.Distance(upperArm.position, target.position);//isTooLongIKChainDistance
        e = Mathf.Min(e, c);

        // Law of cosines: f is how far along the shoulder-to-target line the elbow projects, and g
        // is the shoulder angle. With a = b = 1 and e = 1, f = 0.5 and g = 60 degrees; at full
        // reach, e = 2 gives f = 1 and g = 0.
        float f = (Mathf.Pow(d, 2) - Mathf.Pow(b, 2) + Mathf.Pow(e, 2)) / (2 * e);
        float g = Mathf.Acos(f / d) * Mathf.Rad2Deg;

        if (adjustAnimation) {
            elbowTarget.position = upperArm.position - upperArm.right + upperArm.up;
        }

        Vector3 v_target = target.position;
        Vector3 v_elbow = elbowTarget.position;

        //扰乱层次
        Transform upperArmParent = upperArm.parent;
        Transform foreArmParent = foreArm.parent;
        Transform handParent = hand.parent;

        Vector3 upperArmLocalScale = upperArm.localScale;
        Vector3 foreArmLocalScale = foreArm.localScale;
        Vector3 handLocalScale = hand.localScale;

        Vector3 upperArmLocalPosition = upperArm.localPosition;
        Vector3 foreArmLocalPosition = foreArm.localPosition;
        Vector3 handLocalPosition = hand.localPosition;

        Quaternion upperArmRotation = upperArm.rotation;
        Quaternion foreArmRotation = foreArm.rotation;
        Quaternion handRotation = hand.rotation;

        transform.position = upperArm.position;
        transform.LookAt(v_target, v_elbow - transform.position);

        upperArmAxisCorrection.transform.position = upperArm.position;
        // Each correction object sits on its bone and faces the next joint. Setting a parent keeps
        // the world pose, so the bones do not move when they are reparented here.
        upperArmAxisCorrection.transform.LookAt(foreArm.position, transform.root.up);
        upperArmAxisCorrection.transform.parent = transform;
        upperArm.parent = upperArmAxisCorrection.transform;

        foreArmAxisCorrection.transform.position = foreArm.position;
        foreArmAxisCorrection.transform.LookAt(hand.position, transform.root.up);
        foreArmAxisCorrection.transform.parent = upperArmAxisCorrection.transform;
        foreArm.parent = foreArmAxisCorrection.transform;

        handAxisCorrection.transform.position = hand.position;
        handAxisCorrection.transform.parent = foreArmAxisCorrection.transform;
        hand.parent = handAxisCorrection.transform;

        // Puts the targets back at their recorded world positions, in case either hangs under an
        // object moved above.
        target.position = v_target;
        elbowTarget.position = v_elbow;

        upperArmAxisCorrection.transform.LookAt(target, elbowTarget.position - upperArmAxisCorrection.transform.position);
        // When no triangle fits, f/d falls outside -1..1 and g is NaN, so no bend is added. This
        // happens with the target at the shoulder or closer than the difference of the bone
        // lengths.
        if (!float.IsNaN(g)) {
            Quaternion quaternion = upperArmAxisCorrection.transform.localRotation;
            Vector3 vector3 = quaternion.eulerAngles;
            vector3.x -= g;
            quaternion.eulerAngles = vector3;
            upperArmAxisCorrection.transform.localRotation = quaternion;
        }
        Dev.DrawLine(upperArmAxisCorrection.transform.position, upperArmAxisCorrection.transform.up, Color.green);

        foreArmAxisCorrection.transform.LookAt(target, elbowTarget.position - upperArmAxisCorrection.transform.position);
        handAxisCorrection.transform.rotation = target.rotation;

        //还原层次
        upperArm.parent = upperArmParent;
        foreArm.parent = foreArmParent;
        hand.parent = handParent;

        upperArm.localScale = upperArmLocalScale;
        foreArm.localScale = foreArmLocalScale;
        hand.localScale = handLocalScale;

        upperArm.localPosition = upperArmLocalPosition;
        foreArm.localPosition = foreArmLocalPosition;
        hand.localPosition = handLocalPosition;

        transition = Mathf.Clamp01(transition);

        upperArm.rotation = Quaternion.Slerp(upperArmRotation, upperArm.rotation, transition);
        foreArm.rotation = Quaternion.Slerp(foreArmRotation, foreArm.rotation, transition);
        hand.rotation = Quaternion.Slerp(handRotation, hand.rotation, transition);

        Dev.DrawLine(foreArm.position, elbowTarget.position, Color.yellow);
        Dev.DrawLine(upperArm.position, target.position, Color.red);
    }

    /// <summary>
    /// The rotation finally left on transform is transformParent's rotation times the turn from the
    /// forearm's start Euler angles to the hand's, each read as a direction vector.
    /// </summary>
    public void BoneLookAt(Transform transform, Transform transformParent, Vector3 targetPosition) {
        Vector3 forward = transformParent.position - targetPosition;
        Vector3 side = Vector3.Cross(forward, Vector3.up);
        transform.LookAt(10 * side);
        transform.rotation = transformParent.rotation * Quaternion.FromToRotation(foreArmStartRotation.eulerAngles, handStartRotation.eulerAngles);
    }
}
