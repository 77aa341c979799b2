/*
 * Holds the camera at the location object's position, aimed at a point offset in the target's
 * frame. Setting Shake starts a shake that pushes the camera along a random direction by an amount
 * that rises, then falls, as the timer runs down. When the timer ends the camera snaps back to the
 * location.
 */
using System;
using UnityEngine;
using jalriNor.Unity.GameObjects;

public class CameraShake : MonoBehaviour
{

    public bool started;
    public float shake;
    public GameObject location;
    public GameObject target;

    public Vector3 targetPositionOffset = Vector3.zero;
    private Vector3 targetPosition = Vector3.zero;

    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;

    public Vector3 initPosition;
    public Vector3 dir;

    public float initShake = 0f;
    public float proccess;

    private Transform selfTransform;
    private Transform locationTransform;
    private Transform targetTransform;

    private Vector3 lastTargetPosition = Vector3.zero;

    // Use this for initialization
    void Awake()
    {
        // location and target must be assigned before Awake, because their transforms are cached
        // here.
        selfTransform = transform;
        locationTransform = location.transform;
        targetTransform = target.transform;
    }
    public float Shake 
    {
        set
        {
            started = true;
            shake = value;
        }
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // This smoothed aim point is used only when not shaking; the shake branch overwrites it
        // with the exact point.
        targetPosition = Vector3.Lerp(lastTargetPosition, (targetTransform.rotation * targetPositionOffset + targetTransform.position), Time.deltaTime * 5);
        if (shake > 0 && Time.timeScale > 0f)
        {
            // An initShake at or below zero starts a new cycle: it stores the starting amount, a
            // random direction and the current local position as the rest point.
            if (initShake <= 0)
            {
                initShake = shake;
                dir = UnityEngine.Random.onUnitSphere;
                initPosition = selfTransform.localPosition;
            }
            // This is a triangle ramp. With initShake 1, a shake of 1 gives 0, 0.5 gives the peak
            // of 0.5, and 0 gives 0, so with shakeAmount 0.7 the largest push is 0.35; at
            // decreaseFactor 1 the shake lasts one second.
            proccess = initShake / 2 - Mathf.Abs(shake - initShake / 2);
            selfTransform.localPosition = initPosition + dir * proccess * shakeAmount;
            shake -= Time.deltaTime * decreaseFactor;
            targetPosition = targetTransform.rotation * targetPositionOffset + targetTransform.position;
            selfTransform.LookAt(targetPosition);
            lastTargetPosition = targetPosition;
        }
        else if (started)
        {
            started = false;
            shake = 0;
            selfTransform.position = locationTransform.position;
            selfTransform.LookAt(targetPosition);
            lastTargetPosition = targetPosition;
        }
        else 
        {
            selfTransform.position = locationTransform.position;
            initShake = 0;
            dir = Vector3.zero;
            selfTransform.LookAt(targetPosition);
            lastTargetPosition = targetPosition;
        } 
    }
}
