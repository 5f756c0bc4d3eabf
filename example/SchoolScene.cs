// The school level's scene, built in code as the engine would load it: the objects that the scripts
// look up by name, the scripts of src/ attached to them, and what the Inspector would set on them.
using CnControls;
using SWS;
using UnityEngine;
using UnityEngine.UI;

public class SchoolScene
{
	public GamePlayScript game;
	public Collider player, girl;
	public splineMove teacher, president;
	public RotationAndRayCast sight;
	public Touchpad pad;
	public AnimationPlayerScript door;
	public ChairSitControllerScript chair;
	public FinishPointScript finish;
	public ChildrenControllerScript child;
	public CameraSmoothFollow follow;
	public CameraSmoothRotation rotation;
	public vAnimateUV uv;
	public AnimationHandler idler;
	public MoPubDemoGUI ads;

	public SchoolScene()
	{
		// Empties the engine's static object list, coroutines and started set and resets time to
		// 0, so each SchoolScene starts with only the objects built below.
		Engine.NewScene();
		game = Add<GamePlayScript>("GamePlayScript");
		// The prompt text sits on the Prompt panel, which starts inactive.
		game.promptText = (game.promptPanel = Hidden("Prompt")).AddComponent<Text>();
		game.levelCompletePanel = Hidden("LevelComplete");
		(player = Add<Collider>("Player")).gameObject.tag = "Player";
		player.transform.position = new Vector3(20, 0, 0);
		(girl = Add<Collider>("Girl")).gameObject.tag = "girl";
		// A ray from the origin along +z meets the girl's sphere of radius 3 around (0,0,6) at
		// distance 3.
		girl.transform.position = new Vector3(0, 0, 6);
		girl.radius = 3;

		(teacher = Add<splineMove>("Teacher")).pathContainer = Path("TeacherPath", 0, -10);
		// The teacher's single waypoint is at (0,0,-10); at speed 1 the teacher covers 1 unit per
		// second toward it.
		teacher.speed = 1;
		teacher.gameObject.AddComponent<Animator>();
		sight = teacher.gameObject.AddComponent<RotationAndRayCast>();
		sight.teachercontroller = teacher.gameObject.AddComponent<TeacherController>();
		// The eyes are a separate object at the origin with no collider, and the teacher's object
		// has none either, so a ray from them can only meet Player or Girl.
		sight.rayCastObject = new GameObject("TeacherEyes").transform;
		(pad = Add<Touchpad>("Level1Mover")).HorizontalAxisName = "Mouse X";

		door = Add<AnimationPlayerScript>("Door");
		// The 1.5 s length becomes the door2 state's length.
		door.doorOpeningAnimation = Clip(door, "door2", 1.5f);
		(chair = Add<ChairSitControllerScript>("Chair")).eatbtn = Hidden("EatButton");
		finish = Add<FinishPointScript>("FinishPoint");
		// The president's Animator and splineMove share one object; its mover has no path until
		// one is handed over.
		president = (finish.PresidentAnimator = Add<Animator>("President")).gameObject.AddComponent<splineMove>();
		president.gameObject.AddComponent<PresidentControllerScript>();
		finish.PresidentAnimator.SetBool("car", true);
		finish.pposition = At("PresidentPosition", 30, 0).gameObject;
		finish.path = Path("PresidentPath", 30, 10);
		finish.cardooranimation = Add<CarDoorAnimation>("CarDoor");
		finish.cardooranimation.doorOpeningAnimation = Clip(finish.cardooranimation, "CarDoorAnimation", 1.25f);

		child = Add<ChildrenControllerScript>("Child");
		// The child moves at splineMove's default speed of 5 toward (-10,0,0); its seat at
		// (-5,0,2) faces yaw 90.
		child.animator = child.gameObject.AddComponent<Animator>();
		(child.sp = child.gameObject.AddComponent<splineMove>()).pathContainer = Path("ChildPath", -10, 0);
		(child.sitpoint = At("Seat", -5, 2)).eulerAngles = new Vector3(0, 90, 0);

		(follow = Add<CameraSmoothFollow>("FollowCamera")).target = player.transform;
		follow.rotationDamping = follow.heightDamping = 1;
		(rotation = Add<CameraSmoothRotation>("RotationCamera")).playerCamera = new GameObject("Level1Camera").transform;
		(rotation.y_MinLimit, rotation.y_MaxLimit) = (-45, 45);
		(uv = Add<vAnimateUV>("Water"))._renderer = uv.gameObject.AddComponent<Renderer>();
		uv.speed = new Vector2(0.5f, 0.25f);
		uv.textureParameters = new[] { "_MainTex", "_BumpMap" };
		Clip(idler = Add<AnimationHandler>("Idler"), "Idle", 2);
		ads = Add<MoPubDemoGUI>("AdTestScreen");
	}

	/// <summary>
	/// Each component gets its own new GameObject with the given name, so GameObject.Find can reach
	/// it by that name.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// In the stub engine, GameObject.Find, Engine.Frame and Physics.Raycast all skip an inactive
	/// object.
	/// </summary>
	static GameObject Hidden(string name)
	{
		var hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	static Transform At(string name, float x, float z)
	{
		var place = new GameObject(name).transform;
		place.position = new Vector3(x, 0, z);
		return place;
	}

	/// <summary>
	/// The path object stands at the origin; its single waypoint, named with "End" appended, stands
	/// at (x, 0, z).
	/// </summary>
	static PathManager Path(string name, float x, float z)
	{
		var path = Add<PathManager>(name);
		path.waypoints = new[] { At(name + "End", x, z) };
		return path;
	}

	/// <summary>
	/// Makes the clip the Animation's default and registers a state of the same name whose length
	/// is the given one.
	/// </summary>
	static Animation Clip(Component owner, string clip, float length)
	{
		var animation = owner.gameObject.AddComponent<Animation>();
		animation.AddClip(animation.clip = new AnimationClip { name = clip, length = length }, clip);
		return animation;
	}
}
