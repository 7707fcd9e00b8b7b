/*
 * Keeps the UIRoot's constrained manual height in step with the UI camera's pixel height, divided
 * by device density and multiplied by a phone or tablet scale. Start finds the root, camera and
 * platform manager, stopping with a warning if any is missing. It then applies the scale once and
 * schedules repeated checks, each of which recomputes only when the pixel height has changed.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LanvoRix
{
    public class UserInterfaceScaler : MonoBehaviour
    {
        private UIRoot               root;
        private Camera               cam;
        private MultiplatformManager mpm;

        private float previousPixelHeight;

        /// <summary>
        /// Seconds between resize checks; read only in Start, so later changes don't alter the
        /// schedule.
        /// </summary>
        public float ResizeCheckInterval = 0.5f;
        public float TabletScale         = 1f;
        public float PhoneScale          = 1.25f;

        protected virtual void Start()
        {
            root = this.GetComponent<UIRoot>();
            if (root == null)
            {
                Debug.LogWarning("Could not find UIRoot component in children.");
                return;
            }

            var uiCamera = this.GetComponentInChildren<UICamera>();
            if (uiCamera == null)
            {
                Debug.LogWarning("Could not find UICamera component in children.");
                return;
            }

            cam = uiCamera.GetComponentInChildren<Camera>();
            if (cam == null)
            {
                Debug.LogWarning("Could not find Camera component on UICamera.");
                return;
            }

            mpm = Singleton<MultiplatformManager>.Instance;
            if (mpm == null)
            {
                Debug.LogWarning("Could not find MultiplatformManager.");
                return;
            }

            // A pixel height is never negative, so the first UpdateScale always applies a value.
            previousPixelHeight = -1f;
            UpdateScale();
            // Called by name, so renaming UpdateScale breaks this schedule.
            InvokeRepeating("UpdateScale", ResizeCheckInterval, ResizeCheckInterval);
        }

        protected virtual void UpdateScale()
        {
            float pixelHeight = cam.pixelHeight;
            if (!Mathf.Approximately(pixelHeight, previousPixelHeight))
            {
                float scale;
                if (mpm.NativeBindings.DeviceFormFactor == DeviceFormFactor.Phone)
                {
                    scale = PhoneScale;
                }
                else
                {
                    scale = TabletScale;
                }

                root.scalingStyle = UIRoot.Scaling.Constrained;
                // Example: height 2400, density 3, phone scale 1.25 gives 2400 / 3 * 1.25 = 1000.
                root.manualHeight = Mathf.RoundToInt(pixelHeight / mpm.NativeBindings.Density * scale);
                previousPixelHeight = pixelHeight;
            }
        }
    }
}
