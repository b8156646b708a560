using UnityEngine;

/// <summary>
/// The dino's trigger. AttackAnim_bool is up while the player is inside it, and PCRelativeControl
/// holds back the player's run animations meanwhile. Being static, it is cleared when the scene starts.
/// </summary>
public class DinoTriggerAttack : MonoBehaviour {
	public static bool AttackAnim_bool;

	void Start() {
		AttackAnim_bool = false;
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player")
			AttackAnim_bool = true;
	}

	void OnTriggerExit(Collider other) {
		if (other.tag == "Player")
			AttackAnim_bool = false;
	}
}
