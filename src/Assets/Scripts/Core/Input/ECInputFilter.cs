/*
 * Abstract base for input filters that holds their type and owning controller. Cam fetches
 * Camera.main on each access, and Tick returns true unless overridden.
 */
using System;
using UnityEngine;

    public abstract class ECInputFilter
    {
        public e_InputFilter_Type Type;
        public ECInputCtrl Ctrl;
        public ECInputFilter(e_InputFilter_Type eType, ECInputCtrl ctrl)
        {
            Type = eType;
            Ctrl = ctrl;
        }
        public Camera Cam
        {
            get
            {
                return Camera.main;
            }
        }
        public virtual Boolean Tick(float fDeltaTime) { return true; }
    }
