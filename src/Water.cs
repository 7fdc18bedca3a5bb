/*
 * Pushes up the rigidbodies of colliders that stay in this trigger while they sit below y = 0.
 */
using UnityEngine;

public class Water : MonoBehaviour {
    [Header(" Floating ")]
    public float floatingForce;

    void OnTriggerStay(Collider other) {
        if (other.transform.position.y < 0) {
            // Force grows with depth: at y = -2 the push is twice floatingForce.
            other.attachedRigidbody.AddForce(Vector3.up * floatingForce * Mathf.Abs(other.transform.position.y));
        }
    }
}
