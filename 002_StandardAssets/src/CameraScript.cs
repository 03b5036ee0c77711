/*
 * Unity camera component configured by an array of CameraValues entries, each pairing a CameraType
 * with a position, a rotation and two speeds. A static field can hold one CameraScript instance,
 * and the static SetCamera method takes a CameraType rather than an instance.
 */
using System;
using UnityEngine;

public class CameraScript : MonoBehaviour
{
    private void Awake()
    {
    }

    private void Start()
    {
    }

    public void StartCamera()
    {
    }

    private void FixedUpdate()
    {
    }

    private void Follow(Transform target)
    {
    }

    public static void SetCamera(CameraScript.CameraValues.CameraType type)
    {
    }

    public static CameraScript scr;

    private Transform tr;

    private CameraScript.CameraValues currentValues;

    public CameraScript.CameraValues[] cameraValues;

    /// <summary>
    /// Serializable lets the entries of the public cameraValues array be listed and edited in the
    /// Inspector.
    /// </summary>
    [Serializable]
    public class CameraValues
    {
        public CameraScript.CameraValues.CameraType type;

        public Vector3 pos;

        public Vector3 rot;

        /// <summary>
        /// Both speeds are plain floats with no range enforced here.
        /// </summary>
        public float posSpeed;

        public float rotSpeed;

        public enum CameraType
        {
            /// <summary>
            /// None is the first member and so has value zero, which means a new CameraValues entry
            /// has None as its type until one is chosen.
            /// </summary>
            None,
            Start,
            Follow,
            Fusion,
            Fight,
            LastPunch,
            Enemy,
            LoseFight
        }
    }
}
