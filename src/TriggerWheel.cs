/*
 * Stores each entering collider's name as the wheel's pending reward name.
 */
using UnityEngine;

public class TriggerWheel : MonoBehaviour {

    void OnTriggerEnter(Collider other) {
        Wheel.rewardName = other.name;
    }
}
