/*
 * Drives one enemy that chases and attacks the player. Each Update first swaps health-bar objects
 * and, once enemyHealth reaches zero, destroys EnemyDestroy and spawns a ragdoll. Then, while the
 * player is within enemyActivationDistance, it turns and moves the rigidbody toward the player
 * until within attackDist, where Attack drains playerHealth.PlayerDie and flashes a blood overlay
 * drawn by OnGUI. Timed callbacks started with Invoke by method name clear the overlay, restore
 * health and the ragdoll flag, and play attack sounds. The static fields are shared by every
 * instance, so the last enemy to update in a frame decides healthBar and playerhealth.
 */
using UnityEngine;

[System.Serializable]
public class StaticEnemyAI : MonoBehaviour {
public GameObject Regdoll;
public GameObject Health1;
public GameObject Health2;
public GameObject Health3;
public GameObject Health4;
public bool instRagDoll = true;
public bool blood_Bool;
public Transform EnemyPos;
public GameObject bloodEffect;
public GameObject bloodEffect1;
public int sodaHealth = 9;
float SW;
float SH;
public AnimationClip runAnim;
public AnimationClip idleAnim;
public AnimationClip deathAnim;
public AnimationClip attackAnim;
public Texture Blood_Texture;
/// <summary>
/// This enemy's own health. Start sets it to 100.
/// </summary>
public int enemyHealth;
public AudioClip enemyAudio;
public AudioClip zombieAttack1;
public AudioClip zombieAttack2;
public Transform player;
public Transform model;
Transform _me;
/// <summary>
/// Static, so one value applies to all enemies; the distance is measured between playerForDist and
/// enemyForDist.
/// </summary>
static public int enemyActivationDistance = 10;
public Transform enemyForDist;
public Transform playerForDist;
public Transform checkHitByEnemy;
public Transform flamePos;
public Transform playerh;
 float tempspeed;
public float localSpeed=5f;
public float attackDist = 5;
float time = 0;
float alpha;
public float x=2f;
bool Blood_bool;
bool isZombieHit = false;
bool isZombieRun = true;
static public bool isZombieHitPlayer = false;
static public bool isDrawBloodTexture =false;

static public bool healthBar;
static public bool playerhealth;

public GameObject EnemyDestroy;
public GameObject oposite;
public GameObject flame;
public Animation anim;



void Start() {
SW = Screen.width;
SH = Screen.height;
bloodEffect.SetActive(false);
anim = GetComponent<Animation>();
enemyHealth = 100;
GetComponent<Rigidbody>().useGravity = true;
player = GameObject.Find("Player").transform;
playerForDist = GameObject.FindWithTag("Player").transform;
// tempspeed keeps the configured speed so it can be restored after an attack sets localSpeed to 0.
tempspeed = localSpeed;
if (!_me) _me = transform;
model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;
model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
model.GetComponent<Animation>()[deathAnim.name].wrapMode = WrapMode.Once;
}

void Update() {

// Only the exact values 100, 80, 40 and 20 switch the bar; any other value, such as 60, leaves the
// previous object shown.
if (healthBar){
	if (enemyHealth == 100){
		Health1.SetActive(true);
		Health2.SetActive(false);
		Health3.SetActive(false);
		Health4.SetActive(false);
	}
	if (enemyHealth == 80){
		Health2.SetActive(true);
		Health1.SetActive(false);
		Health3.SetActive(false);
		Health4.SetActive(false);
	}
	if (enemyHealth == 40){
		Health3.SetActive(true);
		Health2.SetActive(false);
		Health1.SetActive(false);
		Health4.SetActive(false);
	}
	if (enemyHealth == 20){
		Health4.SetActive(true);
		Health3.SetActive(false);
		Health2.SetActive(false);
		Health1.SetActive(false);
	}
}

if (enemyHealth <= 0)
{
Destroy(EnemyDestroy);

// Health stays at or below zero until aya runs 0.1 s later, so clearing instRagDoll here stops a
// ragdoll from being spawned on each of those frames; setFlag re-enables it after 2 s.
if(instRagDoll){
GameObject deadZombie = (GameObject)Instantiate(Regdoll, EnemyPos.transform.position,EnemyPos.transform.rotation);
Destroy(deadZombie,5);
healthincrease();

resetFlag();
Invoke("setFlag",2f);
}
}



	


// Beyond the activation distance the body is fully frozen; inside it, only vertical position is
// locked.
if (Vector3.Distance(playerForDist.position,enemyForDist.position)  > enemyActivationDistance )  
{ 
	GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

	}
else
{
GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;

// healthBar stays true only when the player is within attackDist, since the chase branch clears it
// in the same frame.
healthBar = true;
playerhealth = true;
if (Vector3.Distance(_me.position,player.position) > attackDist){
GetComponent<Rigidbody>().useGravity = true;
healthBar = false;
model.GetComponent<Animation>().Stop(attackAnim.name);
localSpeed = tempspeed;
isZombieHitPlayer = false;
// The slerp covers a fraction deltaTime*9 of the remaining turn, about 15% per frame at 60 fps;
// the next line removes pitch and roll.
model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime*9);
model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
// Forward speed in units per second; at a speed of 5 and 60 fps, each MovePosition step is about
// 0.083 units.
Vector3 velocity = model.TransformDirection(0,0,localSpeed);
GetComponent<Rigidbody>().MovePosition(new Vector3 (GetComponent<Rigidbody>().position.x , GetComponent<Rigidbody>().position.y ,GetComponent<Rigidbody>().position.z) + velocity * Time.deltaTime);
model.GetComponent<Animation>().Play(runAnim.name);

}
else if(Vector3.Distance(_me.position, player.position) <= attackDist )
{
		// Zero speed makes the shared movement below hold the enemy in place while attacking; the
		// chase branch restores tempspeed.
		localSpeed = 0;
	if((model.GetComponent<Animation>().IsPlaying(deathAnim.name)) || (model.GetComponent<Animation>().IsPlaying("Death")) || (model.GetComponent<Animation>().IsPlaying("MG_Die_on_back")) || (model.GetComponent<Animation>().IsPlaying("MG_Die_on_back")))
 model.GetComponent<Animation>().Stop(attackAnim.name);

	if((model.GetComponent<Animation>().IsPlaying(deathAnim.name)) || (model.GetComponent<Animation>().IsPlaying("Death")) != true)
   Attack();

   	ForDrawingBloodTexture();
}
else
{
	model.GetComponent<Animation>()[attackAnim.name].layer = -1;
	model.GetComponent<Animation>()[deathAnim.name].layer = -1;

	localSpeed = tempspeed;
}
}
// Runs every frame regardless of distance: faces the player, steps at localSpeed and plays the run
// animation.
GetComponent<Rigidbody>().useGravity = true;

		model.GetComponent<Animation>()[attackAnim.name].layer = 1;

		if(model.GetComponent<Animation>().IsPlaying("hit1"))
		{						
		}
		model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime*9);
		model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
		Vector3 velocity1 = model.TransformDirection(0,0,localSpeed);
		GetComponent<Rigidbody>().MovePosition(new Vector3 (GetComponent<Rigidbody>().position.x , GetComponent<Rigidbody>().position.y ,GetComponent<Rigidbody>().position.z) + velocity1 * Time.deltaTime);
		model.GetComponent<Animation>().Play(runAnim.name);
		isZombieRun= false;

		
		// Allows only one pending attack sound at a time, and only within the activation distance.
		// ZombieHitPlayer clears the flag.
		if(isZombieHit == false && Vector3.Distance(playerForDist.position,enemyForDist.position) <= enemyActivationDistance)
			{
			 isZombieHit = true;
			 Invoke("ZombieHitPlayer",1.2f);
			}


}

public void Setblood(){
Blood_bool=false;
}

public void OnGUI()
{
	if(Blood_bool)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Blood_Texture);
			


		}
}


public void resetFlag(){
instRagDoll=false;
}

public void setFlag(){
instRagDoll=true;
}



/// <summary>
/// Random.Range with integers excludes the maximum, so random is 0 or 1 and each clip is picked
/// about half the time, played at volume scale 2.
/// </summary>
public void ZombieHitPlayer(){
int random = Random.Range(0,2);
				if(random == 0)
				 GetComponent<AudioSource>().PlayOneShot(zombieAttack1,2);
				 
				 else 
				 GetComponent<AudioSource>().PlayOneShot(zombieAttack2,2);
				 	


				 	
				 	isZombieHit = false;
				 }





/// <summary>
/// Returns early while a death animation plays; otherwise it plays the attack animation, shows
/// bloodEffect and sets Blood_bool so OnGUI covers the screen with Blood_Texture until Setblood
/// clears it 0.6 s later.
/// </summary>
public void Attack(){

			blood_Bool = true;

			if((model.GetComponent<Animation>().IsPlaying(deathAnim.name)) || (model.GetComponent<Animation>().IsPlaying("Death")))
					 	return;



					 	model.GetComponent<Animation>().Play(attackAnim.name);
					 	
		if(blood_Bool){

		 bloodEffect.SetActive(true);				 


          
                       Blood_bool = true;
                       
                        Invoke("Setblood",0.6f);
                        
			        
			        }

					 GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
					 // Called once per frame while in range, so the drain depends on frame rate:
					 // at 60 fps PlayerDie falls by 3 per second.
					 playerHealth.PlayerDie = playerHealth.PlayerDie - 0.05f;
					 model.GetComponent<Animation>()[attackAnim.name].layer = 1;
					 model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime*9);
					 model.eulerAngles = new Vector3(0, model.eulerAngles.y, 0);
					 Vector3 velocity = model.TransformDirection(0,0,localSpeed);
					 GetComponent<Rigidbody>().MovePosition(new Vector3 (GetComponent<Rigidbody>().position.x , GetComponent<Rigidbody>().position.y ,GetComponent<Rigidbody>().position.z) + velocity * Time.deltaTime);
					 model.GetComponent<Animation>().Play(runAnim.name);
					 
					 isZombieRun= false;
					 
					 // Attack runs before Update reaches its own sound check, so within range this
					 // 0.5 s delay is the one used unless Attack returned early.
					 if(isZombieHit == false)
			{
			 isZombieHit = true;
			 Invoke("ZombieHitPlayer",0.5f);
			}
				
}


public void ForDrawingBloodTexture(){
	
	
	}

public void healthincrease(){

Invoke("aya",0.1f);
}

// Gives this enemy's health back its full 100 after its ragdoll, so no second one follows.
public void aya(){
enemyHealth = 100;
}
}
