/*
 * Start registers the level names and Build as the scene loader, and Engine.Load then calls Build
 * with an index: 0 builds the menu, 5 the level select and any other index a level. Each builder
 * names its GameObjects so that the host's commands can reach them by name, and it wires the game
 * scripts to each other through their public fields. Add fills the art, clip, sound and skin
 * fields that are still null, and the caller sets the rest. The missions flag lasts across loads,
 * so every later build of scene 0 gives the same menu.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's scene loader: builds each scene in code with the game's own components, their public
/// fields set as the scene would set them. Art, clips and sounds are blank placeholders named after
/// the field they fill, so that a print says which.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Scene 0 holds MainMenuUI1, the mission menu, in place of MainMenuUI.
	/// </summary>
	public static bool missions;

	/// <summary>
	/// A style's place in this list is its index in customStyles, so a GUI print names each style
	/// by what the list holds at the index a script uses; Level copies the list with 3 to 5
	/// renamed.
	/// </summary>
	static readonly string[] menuStyles = "0,Play,MoreGames,Settings,Help,Footer,Art6,Art7,Art8,Art9,Art10,11,Panel,Edge,14,SettingsPanel,MusicOff,MusicOn,SoundOn,SoundOff,Back,QuitDialog,Quit,No,MissionNumber,Lock,Start,NextMission,PreviousMission,29,Title,MissionBack,Text32,Text33,Text34".Split(',');

	/// <summary>
	/// Starts "menu", "missions", "levels" or a level, 1 to 4.
	/// </summary>
	public static void Start(string scene)
	{
		missions = scene == "missions";
		// The order sets the indices: LoadLevel("levels") gives 5, which Build turns into the
		// level select, and "level2" gives 2.
		Application.levels = new[] { "menu", "level1", "level2", "level3", "level4", "levels" };
		Application.sceneLoader = Build;
		int level;
		// "3" loads level 3, "levels" loads index 5, and "menu", "missions" or any other word
		// loads index 0.
		Engine.Load(int.TryParse(scene, out level) ? level : scene == "levels" ? 5 : 0);
	}

	/// <summary>
	/// Steps that many frames of 1/60 s, or until the game quits.
	/// </summary>
	public static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Step(1 / 60f);
	}

	/// <summary>
	/// The host's physics: the object is hit, with one contact at its position and the normal up.
	/// </summary>
	public static void Hit(string name)
	{
		GameObject target = GameObject.Find(name);
		target.SendMessage("OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { point = target.transform.position, normal = Vector3.up } } });
	}

	/// <summary>
	/// The host's physics: the player enters (OnTriggerEnter) or leaves (OnTriggerExit) the object's trigger.
	/// </summary>
	public static void Trigger(string name, string message)
	{
		// The player's CharacterController is passed as the Collider argument, so a trigger script
		// that checks other.tag sees the Player tag that Level sets.
		GameObject.Find(name).SendMessage(message, GameObject.FindWithTag("Player").GetComponent<CharacterController>());
	}

	static void Build(int level)
	{
		if (level == 0)
			Menu();
		else if (level == 5)
			LevelSelect();
		else
			Level(level);
	}

	static void Menu()
	{
		GUISkin skin = Skin(menuStyles);
		GameObject musicOff = new GameObject("MusicOff");
		// The same musicOff object goes to the music selector and to whichever menu script is
		// added below.
		new GameObject("MusicSelector").AddComponent<musicselector>().musicOff = musicOff;
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		if (!missions)
		{
			Add<MainMenuUI>(menu, skin).musicOff = musicOff;
			return;
		}
		MainMenuUI1 ui = Add<MainMenuUI1>(menu, skin);
		ui.musicOff = musicOff;
		ui.Admob_Intestritial = new GameObject("AdmobInterstitial");
		ui.Admob_Intestritial.AddComponent<AdmobIntestritial_JavaScript>();
		ui.MainCamera = new GameObject("MainCamera").AddComponent<Camera>();
		ui.Anim_Camera = new GameObject("MissionCamera1");
		ui.Anim_Camera2 = new GameObject("MissionCamera2");
		ui.Anim_Camera3 = new GameObject("MissionCamera3");
		ui.Anim_Camera4 = new GameObject("MissionCamera4");
		ui.leve1s = Enumerable.Range(1, 4).Select(i => new Texture2D(64, 64) { name = "Mission" + i }).ToArray<Texture>();
	}

	static void LevelSelect()
	{
		Add<scri>(new GameObject("LevelSelect"), null);
	}

	static void Level(int level)
	{
		// Cloned, so renaming styles 3 to 5 leaves menuStyles as it was for later menu builds.
		string[] styles = (string[])menuStyles.Clone();
		styles[3] = "Replay";
		styles[4] = "Menu";
		styles[5] = "Next";
		GUISkin skin = Skin(styles);

		GameObject king = new GameObject("SpartanKing");
		// This one Animation receives the AnimationClip fields of the control, stick and health
		// scripts, because each Add below passes kingClips.
		Animation kingClips = king.AddComponent<Animation>();
		new GameObject("PlayerSpawn");
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<CharacterController>();
		if (level < 4)
		{
			PCRelativeControl control = Add<PCRelativeControl>(player, skin, kingClips);
			control.moveJoystick = Stick("LeftStick", 0);
			// At a screen width of 1280, the left stick takes touches from x 0 to 640 and the
			// right stick from 640 to 1280, each over the full height.
			control.rotateJoystick = Stick("RightStick", Screen.width / 2);
			control.cameraPivot = new GameObject("CameraPivot").transform;
		}
		else
		{
			GameObject sticks = new GameObject("TouchSticks");
			Add<JoystickTouchJS>(sticks, skin, kingClips);
			player.AddComponent<PlayerJS>().joystick = sticks;
		}

		GameObject health = new GameObject("PlayerHealth");
		playerHealth life = Add<playerHealth>(health, skin, kingClips);
		life.model = king.transform;
		life.Health1 = new GameObject("Health1");
		life.Health2 = new GameObject("Health2");
		life.Health3 = new GameObject("Health3");
		life.Health4 = new GameObject("Health4");
		Add<healthbar>(health, skin);

		GameObject ragdoll = new GameObject("Ragdoll");
		// Inactive, so Engine.Step runs none of its scripts; both zombies share it.
		ragdoll.SetActive(false);
		for (int i = 1; i <= 2; i++)
		{
			GameObject zombie = new GameObject("Zombie" + i);
			// Zombie1 stands at (-2, 0, 15) and Zombie2 at (2, 0, 30).
			zombie.transform.position = new Vector3(4 * i - 6, 0, 15 * i);
			zombie.AddComponent<Rigidbody>();
			zombie.AddComponent<AudioSource>();
			StaticEnemyAI ai = Add<StaticEnemyAI>(zombie, skin, zombie.AddComponent<Animation>());
			ai.model = ai.EnemyPos = ai.enemyForDist = zombie.transform;
			ai.Regdoll = ragdoll;
			ai.bloodEffect = new GameObject(zombie.name + "Blood");
			ai.EnemyDestroy = new GameObject(zombie.name + "Body") { tag = "Enemy2" };
			ai.Health1 = new GameObject(zombie.name + "Health1");
			ai.Health2 = new GameObject(zombie.name + "Health2");
			ai.Health3 = new GameObject(zombie.name + "Health3");
			ai.Health4 = new GameObject(zombie.name + "Health4");
		}

		GameObject manager = new GameObject("LevelManager");
		if (level == 1)
			Add<enemylength1>(manager, skin);
		else if (level == 2)
			Add<enemylength2>(manager, skin);
		else
			Add<enemylength3>(manager, skin);

		// Named Dino so that enter Dino and leave Dino reach DinoTriggerAttack.
		new GameObject("Dino").AddComponent<DinoTriggerAttack>();

		Switch intro = new GameObject("Switch").AddComponent<Switch>();
		intro.CameraPlayer = new GameObject("PlayerCamera");
		intro.CameraParachute = new GameObject("ParachuteCamera");
		intro.Parachute = new GameObject("Parachute");

		GameObject[] waters = { new GameObject("Water1"), new GameObject("Water2") };
		foreach (GameObject water in waters)
		{
			water.AddComponent<Renderer>();
			water.AddComponent<WaterMovement>();
		}
		waters[1].SetActive(false);
		new GameObject("WaterSwitch").AddComponent<ChangeWater>().waters = waters;

		GameObject grass = new GameObject("Grass");
		grass.AddComponent<Renderer>().material.SetVector("_WaveAndDistance", new Vector4(0, 0, 0.5f, 1));
		grass.AddComponent<t>();

		GameObject explosion = new GameObject("Explosion");
		// The explosion stays inactive and is handed to RotateGrenade only as a transform.
		explosion.SetActive(false);
		GameObject grenade = new GameObject("Grenade");
		grenade.transform.position = new Vector3(2, 1, 5);
		grenade.AddComponent<RotateGrenade>().explosionPrefab = explosion.transform;

		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>();
		// The level's own Menu uses the level skin, so styles 3 to 5 print as Replay, Menu and
		// Next.
		Add<MainMenuUI>(menu, skin);
	}

	static GUISkin Skin(string[] styles)
	{
		return new GUISkin { name = "Skin", customStyles = styles.Select(name => new GUIStyle { name = name }).ToArray() };
	}

	static Joystick Stick(string name, float left)
	{
		Joystick stick = new GameObject(name).AddComponent<Joystick>();
		stick.touchZone = new Rect(left, 0, Screen.width / 2, Screen.height);
		return stick;
	}

	/// <summary>
	/// Adds the script and fills its empty public art, clip, sound and skin fields: blank
	/// placeholders named after the field (textures after the class too), clips added to clips.
	/// </summary>
	static T Add<T>(GameObject owner, GUISkin skin, Animation clips = null) where T : MonoBehaviour, new()
	{
		T script = owner.AddComponent<T>();
		// Only fields that are still null right after AddComponent are filled, so a value from a
		// field initializer is kept and value-type fields are never touched; fields of any other
		// type stay null for the caller to set.
		foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
		{
			if (field.FieldType == typeof(Texture))
				field.SetValue(script, new Texture2D(64, 64) { name = typeof(T).Name + "." + field.Name });
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof(GUISkin))
				field.SetValue(script, skin);
			else if (field.FieldType == typeof(AnimationClip))
			{
				AnimationClip clip = new AnimationClip { name = field.Name };
				field.SetValue(script, clip);
				// Registered under the field's name, so the Animation knows the clip by the same
				// name the clip carries.
				clips.AddClip(clip, clip.name);
			}
		}
		return script;
	}
}
