/*
 * Checks the scripts of src/ against the school scene under xUnit. xUnit builds a new JobTests for
 * each test, so each test gets a fresh SchoolScene, whose constructor empties the engine's static
 * scene and resets time. Tests drive the scene only through the helpers here: Frames advances
 * whole 0.5 s frames, Send delivers a trigger message with a chosen collider, Clip reads an
 * animation state, and Logged captures what the stubs print. Expected timings follow from those
 * steps; for example, a 3 s wait started after one frame falls due six frames later.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	readonly SchoolScene s = new SchoolScene();

	/// <summary>
	/// isGameOver is static and Engine.NewScene leaves it alone, so it is cleared here before every
	/// test.
	/// </summary>
	public JobTests() => GameConstants.isGameOver = false;

	static void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(0.5f); }
	static void Send(Component to, string message, Collider other) => to.gameObject.SendMessage(message, other);
	static AnimationState Clip(Component owner, string name) => owner.GetComponent<Animation>()[name];

	[Fact]
	public void DoorPromptOpensForPlayerAndClosesBehind()
	{
		var door2 = Clip(s.door, "door2");
		Frames(1);
		// A mid-clip time is set after the first frame, so the asserts show that entering rewinds
		// door2 to 0 at speed 1 and leaving plays it at speed -1 from its end, 1.5.
		door2.time = 0.7f;
		Send(s.door, "OnTriggerEnter", s.player);
		Assert.Equal(("Go and Eat Food", true), (s.game.promptText.text, s.game.promptPanel.activeSelf));
		Assert.Equal((1f, 0f, true), (door2.speed, door2.time, s.door.doorOpeningAnimation.IsPlaying("door2")));
		Send(s.door, "OnTriggerExit", s.player);
		Assert.Equal((-1f, 1.5f), (door2.speed, door2.time));
	}

	[Fact]
	public void EatButtonShowsOnlyWhilePlayerIsAtTheChair()
	{
		Send(s.chair, "OnTriggerEnter", s.player);
		Assert.True(s.chair.eatbtn.activeSelf);
		Send(s.chair, "OnTriggerExit", s.player);
		Assert.False(s.chair.eatbtn.activeSelf);
	}

	[Fact]
	public void OtherTagsChangeNothingAtDoorChairOrFinish()
	{
		var door2 = Clip(s.door, "door2");
		Frames(1);
		door2.time = 0.7f;
		foreach (Component trigger in new Component[] { s.door, s.chair, s.finish })
			Send(trigger, "OnTriggerEnter", s.girl);
		// The other collider is tagged "girl", not "Player"; 8 frames make 4 s, past the finish's
		// 3 s wait, yet nothing may have changed.
		Frames(8);
		Assert.Equal((null, 1f, 0.7f, false, true), (s.game.promptText.text, door2.speed, door2.time, s.chair.eatbtn.activeSelf, s.finish.PresidentAnimator.GetBool("car")));
		s.chair.eatbtn.SetActive(true);
		Send(s.door, "OnTriggerExit", s.girl);
		Send(s.chair, "OnTriggerExit", s.girl);
		Assert.Equal((1f, true), (door2.speed, s.chair.eatbtn.activeSelf));
	}

	[Fact]
	public void FinishPointSendsThePresidentOffAfterThreeSeconds()
	{
		Frames(1);
		Send(s.finish, "OnTriggerEnter", s.player);
		// The message arrives at time 0.5, so a 3 s wait falls due at 3.5. After these 5 frames
		// (3.0) the car flag is unchanged; the next frame makes the wait due.
		Frames(5);
		Assert.True(s.finish.PresidentAnimator.GetBool("car"));
		Frames(1);
		Assert.Equal(s.finish.pposition.transform.position, s.president.transform.position);
		Assert.Equal((false, true), (s.finish.PresidentAnimator.GetBool("car"), s.finish.cardooranimation.doorOpeningAnimation.IsPlaying("CarDoorAnimation")));
		// At 4.5 s the president still has no path. After four more frames it has the finish path,
		// and the level-complete panel shows only one frame after that, at 6.5 s.
		Frames(2);
		Assert.Null(s.president.pathContainer);
		Frames(4);
		Assert.Equal((s.finish.path, false), (s.president.pathContainer, s.game.levelCompletePanel.activeSelf));
		Frames(1);
		Assert.True(s.game.levelCompletePanel.activeSelf);
		Assert.Equal(s.finish.path.waypoints[0].position, s.president.transform.position);
	}

	[Fact]
	public void LeavingTheFinishEarlyCancelsAndTheSequenceRunsOnce()
	{
		Frames(1);
		Send(s.finish, "OnTriggerEnter", s.player);
		Frames(5);
		Send(s.finish, "OnTriggerExit", s.player);
		// Leaving at 3.0 s, before the 3.5 s deadline, must cancel the sequence: 2 s later the car
		// flag is still true.
		Frames(4);
		Assert.True(s.finish.PresidentAnimator.GetBool("car"));
		Send(s.finish, "OnTriggerEnter", s.player);
		Frames(6);
		Assert.False(s.finish.PresidentAnimator.GetBool("car"));
		// With the flag set back, a second leave and enter must not start the sequence again
		// within 4 s.
		s.finish.PresidentAnimator.SetBool("car", true);
		Send(s.finish, "OnTriggerExit", s.player);
		Send(s.finish, "OnTriggerEnter", s.player);
		Frames(8);
		Assert.True(s.finish.PresidentAnimator.GetBool("car"));
	}

	[Fact]
	public void CarDoorOpensThenClosesTwoSecondsLater()
	{
		var door = Clip(s.finish.cardooranimation, "CarDoorAnimation");
		// PlayAnimation must rewind the state from 0.5 to 0. Three frames (1.5 s) later the door
		// is still open; the fourth frame (2 s) reverses it from its 1.25 s end.
		door.time = 0.5f;
		s.finish.cardooranimation.PlayAnimation();
		Assert.Equal((1f, 0f, true), (door.speed, door.time, s.finish.cardooranimation.doorOpeningAnimation.IsPlaying("CarDoorAnimation")));
		Frames(3);
		Assert.Equal(1f, door.speed);
		Frames(1);
		Assert.Equal((-1f, 1.25f), (door.speed, door.time));
	}

	[Fact]
	public void TeacherAlertPausesAndResumesTheTeacher()
	{
		var animator = s.teacher.GetComponent<Animator>();
		animator.SetBool("alert", true);
		animator.SetBool("idle", true);
		s.pad._horizintalAxis.Value = 3;
		// At speed 1 and 0.5 s frames, the teacher moves 0.5 toward z -10 each frame: -0.5 after
		// one frame, unchanged while alert, and -1 one frame after the exit.
		s.teacher.StartMove();
		Frames(1);
		var alert = new AlertStateListenerScript();
		alert.OnStateEnter(animator, default, 0);
		Frames(2);
		Assert.Equal(-0.5f, s.teacher.transform.position.z);
		alert.OnStateExit(animator, default, 0);
		Frames(1);
		Assert.Equal(-1f, s.teacher.transform.position.z);
		Assert.Equal((true, false, false), (animator.GetBool("run"), animator.GetBool("alert"), animator.GetBool("idle")));
		Assert.Equal(0f, s.pad._horizintalAxis.Value);
	}

	[Fact]
	public void TeacherSightSweepsAndCatchesTheGirlOnTheSecondHit()
	{
		s.sight.teachercontroller.isIamHitted = true;
		Frames(1);
		Assert.Equal("Girl", s.sight.hitGameobjectName);
		// At time 0.5 the eyes face yaw 50·sin 0.5 ≈ 23.97°. The ray from the origin passes the
		// girl's centre (0,0,6) at 6·sin 23.97° ≈ 2.44, inside her radius 3, so she is hit.
		Assert.Equal(50 * MathF.Sin(0.5f), s.sight.rayCastObject.localEulerAngles.y, 3);
		Assert.False(GameConstants.isGameOver);
		// The second hit, one frame later, ends the game.
		Frames(1);
		Assert.True(GameConstants.isGameOver);
	}

	[Fact]
	public void TeacherSightNeedsIsIamHittedAndNamesOnlyWithinMaxDistance()
	{
		// With rotationSpeed 0 the ray is expected to stay on +z and meet the girl's sphere 17
		// units out. Three frames without isIamHitted must not end the game, and the empty name
		// shows 17 is past the distance at which a name is recorded.
		s.girl.transform.position = new Vector3(0, 0, 20);
		s.sight.rotationSpeed = 0;
		Frames(3);
		s.sight.teachercontroller.isIamHitted = true;
		Frames(1);
		Assert.False(GameConstants.isGameOver);
		Frames(1);
		Assert.True(GameConstants.isGameOver);
		Assert.Equal("", s.sight.hitGameobjectName);
	}

	[Fact]
	public void ChildWalksItsPathThenSitsAtTheSeat()
	{
		s.child.startsitting();
		Frames(1);
		// Default speed 5 × 0.5 s = 2.5 units toward (-10,0,0), so x is -2.5.
		Assert.Equal((true, -2.5f), (s.child.animator.GetBool("walk"), s.child.transform.position.x));
		s.child.sit();
		Frames(1);
		Assert.Equal((true, 90f), (s.child.animator.GetBool("sit"), s.child.transform.eulerAngles.y));
		Assert.Equal(s.child.sitpoint.position, s.child.transform.position);
	}

	[Fact]
	public void CameraFollowsBehindAndAboveTheTargetDamped()
	{
		s.player.transform.eulerAngles = new Vector3(0, 90, 0);
		Frames(1);
		var at = s.follow.transform.position;
		// 12.929 = 20 − 10·sin 45° and −7.071 = −10·cos 45°: the camera is 10 units behind the
		// target along yaw 45°, half of the target's 90° after one frame.
		Assert.Equal((12.929f, 2.5f, -7.071f), (MathF.Round(at.x, 3), at.y, MathF.Round(at.z, 3)));
		Assert.Equal(45f, s.follow.transform.eulerAngles.y, 3);
		// With no target, the camera must stay where it was.
		s.follow.target = null;
		Frames(1);
		Assert.Equal(at, s.follow.transform.position);
	}

	[Fact]
	public void CameraRotationSumsClampsAndSmoothsTheDrag()
	{
		s.pad._horizintalAxis.Value = 2;
		s.rotation.smoothValue = 0.5f;
		Frames(5);
		// After five frames with smoothing 0.5, the yaw has reached only 37.8125°, short of the
		// 45° limit.
		Assert.Equal(37.8125f, s.rotation.playerCamera.localEulerAngles.y, 3);
	}

	[Fact]
	public void CameraRotationWithAndWithoutLimitsAndClampAngle()
	{
		s.pad._horizintalAxis.Value = 2;
		s.rotation.useSmoothness = false;
		Frames(5);
		Assert.Equal(45f, s.rotation.playerCamera.localEulerAngles.y);
		s.rotation.useLimits = false;
		// Without limits, one more frame adds 10°, taking the yaw from 45 to 55.
		Frames(1);
		Assert.Equal(55f, s.rotation.playerCamera.localEulerAngles.y);
		// The expectations show that ClampAngle removes one 360 past ±360 and then clamps: 370
		// gives 10, -370 gives -10, and 730 gives 370, already within 0 to 720.
		Assert.Equal((10f, -10f), (s.rotation.ClampAngle(370, -100, 100), s.rotation.ClampAngle(-370, -100, 100)));
		Assert.Equal(370f, s.rotation.ClampAngle(730, 0, 720));
	}

	[Fact]
	public void PauseAnimationStopsTheDefaultClipForOneSecond()
	{
		// The first frame runs Start before the pause.
		Frames(1);
		s.idler.PauseAnimation();
		Frames(1);
		// Half a second in, Idle is still stopped; after one second, speed 1 is back.
		Assert.Equal(0f, Clip(s.idler, "Idle").speed);
		Frames(1);
		Assert.Equal(1f, Clip(s.idler, "Idle").speed);
	}

	[Fact]
	public void UVOffsetScrollsEachTextureBySpeed()
	{
		// Two frames make 1 s, so each offset equals the speed (0.5, 0.25).
		Frames(2);
		foreach (var texture in s.uv.textureParameters)
			Assert.Equal(new Vector2(0.5f, 0.25f), s.uv._renderer.material.GetTextureOffset(texture));
	}

	/// <summary>
	/// Debug.Log in the stub writes to Console.Out, so swapping it captures the log lines; the
	/// finally block restores the console even if a call throws.
	/// </summary>
	static string[] Logged(Action calls)
	{
		var log = new StringWriter();
		var console = Console.Out;
		Console.SetOut(log);
		try { calls(); } finally { Console.SetOut(console); }
		return log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void AdTestScreenButtonsDriveBannerInterstitialAndConsent()
	{
		s.ads.CreateBanner();
		s.ads.HideBanner();
		Assert.Equal((true, false), (MoPubManager.bannerCreated, MoPubManager.bannerShown));
		s.ads.ShowBanner();
		Assert.True(MoPubManager.bannerShown);
		s.ads.DestroyBanner();
		Assert.False(MoPubManager.bannerCreated);
		Assert.Equal(new[] { "MoPub: requested interstitial", "MoPub: showing interstitial", "MoPub: consent dialog loaded", "MoPub: consent dialog shown" },
			Logged(() => { s.ads.Load_Interstitial(); s.ads.Show_Interstitial(); s.ads.LoadGDPR_Dialog(); s.ads.ShowGDPR_Dialog(); }));
	}

	[Fact]
	public void RewardedVideoIsRequestedOnceUntilShown()
	{
		// Single: the second load logs nothing.
		Assert.Single(Logged(() => { s.ads.Load_RewardedVideo(); s.ads.Load_RewardedVideo(); }));
		Assert.True(s.ads.IsLoaded_RewardedVideo());
		s.ads.Show_RewardedVideo();
		Assert.False(s.ads.IsLoaded_RewardedVideo());
	}
}
