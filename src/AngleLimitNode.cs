/*
 * Serializable record pairing a Transform with min and max limits.
 */
using System;

using UnityEngine;

 
    [Serializable]
    public class AngleLimitNode {
        public Transform Transform;
        public float min;
        public float max;
    }
