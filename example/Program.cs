// The engine's part for the school level: loads the scene, runs frames, sends what the engine and a
// player would send, and prints what each script of src/ did.
using System;
using UnityEngine;

var s = new SchoolScene();
// Steps t from 0 by 0.25 while it is below the total, so Frames(1) runs 4 frames of 0.25 s,
// Frames(0.5f) runs 2 and Frames(3.5f) runs 14.
void Frames(float seconds) { for (float t = 0; t < seconds; t += 0.25f) Engine.Frame(0.25f); }
void Say(string what) => Console.WriteLine("== " + what);
// Delivers a trigger message with the player's collider as the other collider, to every script on
// the target's object.
void Send(Component to, string message) => to.gameObject.SendMessage(message, s.player);
// The indexer hands back the stored AnimationState, so door2 shows its later speed and time
// without another lookup.
var door2 = s.door.doorOpeningAnimation["door2"];
var teacherAnimator = s.teacher.GetComponent<Animator>();
var idle = s.idler.GetComponent<Animation>()["Idle"];

// Engine.Frame calls each script's Start on its first frame; the touchpad registers its axis
// there, and until then CnInputManager.GetAxis returns 0.
Engine.Frame(0.25f);
Send(s.door, "OnTriggerEnter");
Say($"door: prompt \"{s.game.promptText.text}\", door2 speed {door2.speed} time {door2.time}");
Send(s.door, "OnTriggerExit");
Send(s.chair, "OnTriggerEnter");
Say($"door left: door2 speed {door2.speed} time {door2.time}; at the chair, eat button {s.chair.eatbtn.activeSelf}");
Send(s.chair, "OnTriggerExit");
Say($"chair left: eat button {s.chair.eatbtn.activeSelf}");

// Stands for a finger dragging the touchpad: whatever reads the "Mouse X" axis now gets 2.
s.pad._horizintalAxis.Value = 2;
s.sight.teachercontroller.isIamHitted = true;
s.teacher.StartMove();
Frames(1);
Say($"drag for 1 s: camera yaw {s.rotation.playerCamera.localEulerAngles.y}; sight meets {s.sight.hitGameobjectName}, game over {GameConstants.isGameOver}");
var alert = new AlertStateListenerScript();
// The stub Animator runs no state machine, so the alert state's enter and exit are called by hand,
// with an empty state info and layer 0.
alert.OnStateEnter(teacherAnimator, default, 0);
Frames(1);
Say($"teacher alert: 1 s later still at {s.teacher.transform.position}");
alert.OnStateExit(teacherAnimator, default, 0);
Frames(1);
Say($"alert over: teacher at {s.teacher.transform.position}, run {teacherAnimator.GetBool("run")}, touchpad {s.pad._horizintalAxis.Value}");

s.child.startsitting();
Frames(0.5f);
Say($"child walks to {s.child.transform.position}");
s.child.sit();
Say($"child sits {s.child.animator.GetBool("sit")} at {s.child.transform.position}");

Send(s.finish, "OnTriggerEnter");
Frames(3);
Say($"finish, 3 s: president at {s.president.transform.position}, car door speed {s.finish.cardooranimation.doorOpeningAnimation["CarDoorAnimation"].speed}");
// 3 s plus 3.5 s: the president is read 6.5 s after the finish message.
Frames(3.5f);
Say($"6.5 s: president at {s.president.transform.position} on {s.president.pathContainer.gameObject.name}, level complete {s.game.levelCompletePanel.activeSelf}");

s.idler.PauseAnimation();
Say($"pause animation: Idle speed {idle.speed}");
Frames(1);
Say($"1 s later: Idle speed {idle.speed}; UV offset {s.uv._renderer.material.GetTextureOffset("_MainTex")}");
Say($"camera follow: at {s.follow.transform.position}, yaw {s.follow.transform.eulerAngles.y}");

s.ads.CreateBanner();
s.ads.HideBanner();
s.ads.ShowBanner();
s.ads.DestroyBanner();
s.ads.Load_Interstitial();
s.ads.Show_Interstitial();
s.ads.Load_RewardedVideo();
// A second request while the first video is still loaded; the tests expect only one request in the
// log.
s.ads.Load_RewardedVideo();
Say($"rewarded video loaded {s.ads.IsLoaded_RewardedVideo()}");
s.ads.Show_RewardedVideo();
s.ads.LoadGDPR_Dialog();
s.ads.ShowGDPR_Dialog();
