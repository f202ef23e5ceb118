/*
 * Plays the left or right eye reaction, chosen by this object's name, when the laser collider
 * enters.
 */
using UnityEngine;

public class TriggerEye : MonoBehaviour {

void OnTriggerEnter (Collider other)
{
 if (other.name == "Collider - Laser") {
   if (this.name.Contains("Left")) {
     AnimationManager.animationManager.TeethEyeLeft();
   } else {
     AnimationManager.animationManager.TeethEyeRight();
   }
 }
}

}
