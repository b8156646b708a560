/*
 * Spins the object about its local x axis each frame. On collision, it spawns the explosion at the
 * first contact point and destroys itself.
 */
using UnityEngine;

public class RotateGrenade : MonoBehaviour {
	
	
	public Transform explosionPrefab;
	public float rotationSpeed = 100;
	
	void  Update (){
	    transform.Rotate(Vector3.right * rotationSpeed * Time.deltaTime);
		}	
	
	void  OnCollisionEnter ( Collision collision  ){
	    ContactPoint contact = collision.contacts[0];
	    // Turns the explosion's up axis to match the surface normal.
	    Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
	    Vector3 pos = contact.point;
	    Instantiate(explosionPrefab, pos, rot);
	    Destroy(gameObject);
		}
}
