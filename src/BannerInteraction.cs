/*
 * Pushes a banner's child Cloth away from any character inside its trigger. At most once per 0.05
 * seconds it sets a horizontal push and lowers stiffness, and each push restarts a 0.25-second
 * timer whose reset brings back zero push and the stiffer values.
 */
using UnityEngine;

namespace WelbeLix
{
    public class BannerInteraction : MonoBehaviour
    {
        private Cloth _cloth;
        private float _lastPush;

        private void Awake() { _cloth = GetComponentInChildren<Cloth>(true); }

        private void OnTriggerStay(Collider other)
        {
            if (_cloth == null) return;
            var character = other.GetComponentInParent<Character>();
            if (character == null) return;

            if (Time.time - _lastPush < 0.05f) return;
            _lastPush = Time.time;

            Vector3 playerPos = other.transform.position;
            Vector3 clothPos = transform.position;

            Vector3 pushDir = clothPos - playerPos;
            pushDir.y = 0f;

            float dist = pushDir.magnitude;
            if (dist < 0.01f) return;
            pushDir.Normalize();

            // Strength falls linearly with horizontal distance: 0.5 units gives 15, 1 unit gives
            // 7.5, and 1.5 or more gives 0.
            float strength = Mathf.Clamp01(1.5f - dist) * 15f;

            _cloth.externalAcceleration = pushDir * strength;
            _cloth.bendingStiffness = 0.1f;
            _cloth.stretchingStiffness = 0.3f;

            CancelInvoke(nameof(ResetCloth));
            Invoke(nameof(ResetCloth), 0.25f);
        }

        private void ResetCloth()
        {
            if (_cloth == null) return;
            _cloth.externalAcceleration = Vector3.zero;
            _cloth.bendingStiffness = 0.4f;
            _cloth.stretchingStiffness = 0.6f;
        }
    }
}
