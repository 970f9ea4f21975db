/*
 * Checks the pickup and trigger scripts by sending each message directly and reading the result.
 * Level.Loaded searches FindObjectsOfType, which in this stub lists inactive objects too, so it
 * tells a removed object from a hidden one. A frame run between the message and the check
 * separates Destroy at frame end from removal at once. StageProgress.mainCount is static and
 * shared by the artefact scripts, so its value carries from test to test.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Level {
	
	[Fact]
	public void ARSavePickupShowsNoteHidesItemAndSavesCheckpoint () {
		AudioSource audio = Add<AudioSource>("Audio");
		ARSave save = Add<ARSave>("Tablet");
		save.thisObject = save.gameObject;
		save.Zapiska = Hidden("Note");
		save.pickSound = new AudioClip { name = "pick" };
		save.audioEnter = audio;
		Engine.Run(0.02f);
		
		save.gameObject.SendMessage("pickup");
		
		Assert.Same(save.pickSound, audio.clip);
		Assert.True(audio.isPlaying);
		Assert.True(save.Zapiska.active);
		Assert.False(save.thisObject.active);
		// LevelSerializer writes "name|active|x,y,z" for each object. Tablet reads False, so the
		// item was hidden before the checkpoint was taken.
		Assert.Contains("Tablet|False|", PlayerPrefs.GetString("Checkpoint"));
		Assert.Contains("Note|True|", PlayerPrefs.GetString("Checkpoint"));
	}
	
	[Fact]
	public void ClickedArtefactsCountDownAndSwapStagesOnce () {
		GameObject player = new GameObject("Player") { tag = "Player" };
		StageProgress stage = Add<StageProgress>("Stage");
		stage.Stage1Object = new GameObject("Stage1");
		stage.Stage2Object = Hidden("Stage2");
		stage.Exite = new GameObject("Exite");
		stage.Vexite = new GameObject("Vexite");
		stage.Level4 = Hidden("Level4");
		ArtefactPicker2 a2 = Artefact<ArtefactPicker2>(1, 0);
		ArtefactPicker3 a3 = Artefact<ArtefactPicker3>(0, 1);
		ArtefactPicker4 a4 = Artefact<ArtefactPicker4>(-1, 0);
		a2.thisObject = a2.gameObject; a2.Zapiska = Add<GUITexture>("Note2"); a2.pickSound = new AudioClip(); a2.audioEnter = Add<AudioSource>("Audio2");
		a3.thisObject = a3.gameObject; a3.Zapiska = Add<GUITexture>("Note3"); a3.pickSound = new AudioClip(); a3.audioEnter = Add<AudioSource>("Audio3");
		a4.thisObject = a4.gameObject; a4.Zapiska = Add<GUITexture>("Note4"); a4.pickSound = new AudioClip(); a4.audioEnter = Add<AudioSource>("Audio4");
		// After the first frame the notes must be hidden, and Stage2 must be shown in place of
		// Stage1.
		Engine.Run(0.02f);
		Assert.False(a2.Zapiska.active);
		Assert.False(stage.Stage1Object.active);
		Assert.True(stage.Stage2Object.active);
		
		// From (0, 0, 10), Artefact2 at (1, 0, 0) lies √101 ≈ 10.05 units away, so the click must
		// change nothing.
		player.transform.position = new Vector3(0, 0, 10);
		a2.gameObject.SendMessage("OnMouseDown");
		// mainCount is static and other tests change it, so this 3 requires starting the level to
		// set it.
		Assert.Equal(3, StageProgress.mainCount);
		Assert.True(Loaded(a2.gameObject));
		
		player.transform.position = Vector3.zero;
		a2.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(2, StageProgress.mainCount);
		Assert.True(a2.audioEnter.isPlaying);
		Assert.True(a2.Zapiska.active);
		// No frame ran, so the artefact is removed at once rather than at frame end.
		Assert.False(Loaded(a2.gameObject));
		a3.gameObject.SendMessage("OnMouseDown");
		a4.gameObject.SendMessage("OnMouseDown");
		Assert.Equal(0, StageProgress.mainCount);
		// At count 0, one frame must swap the stages back and show Level4.
		Engine.Run(0.02f);
		Assert.True(stage.Stage1Object.active);
		Assert.False(stage.Stage2Object.active || stage.Exite.active || stage.Vexite.active);
		Assert.True(stage.Level4.active);
		
		// Hiding Level4 again and running a frame checks that the swap happens once, not on every
		// frame at count 0.
		stage.Level4.active = false;
		Engine.Run(0.02f);
		Assert.False(stage.Level4.active);
	}
	
	/// <summary>
	/// Every artefact is named "Artefact", so the test tells them apart by reference.
	/// </summary>
	static T Artefact<T> (float x, float z) where T : Component, new() {
		T artefact = Add<T>("Artefact");
		artefact.transform.position = new Vector3(x, 0, z);
		return artefact;
	}
	
	[Fact]
	public void ArtefactPickerrCountsDownAndHidesItem () {
		ArtefactPickerr picker = Add<ArtefactPickerr>("Artefact");
		picker.thisObject = picker.gameObject;
		picker.Zapiska = new GameObject("Note");
		picker.pickSound = new AudioClip();
		picker.audioEnter = Add<AudioSource>("Audio");
		// Set by hand because mainCount is static and no StageProgress runs in this test.
		StageProgress.mainCount = 3;
		Engine.Run(0.02f);
		Assert.False(picker.Zapiska.active);
		
		picker.gameObject.SendMessage("pickup");
		
		Assert.True(picker.audioEnter.isPlaying);
		Assert.Equal(2, StageProgress.mainCount);
		Assert.True(picker.Zapiska.active);
		Assert.False(picker.thisObject.active);
		// Hidden but still loaded: this picker hides the item instead of removing it.
		Assert.True(Loaded(picker.thisObject));
	}
	
	[Fact]
	public void ArtefactPickerShowsObjectsAndWaveAndDestroysItemAtOnce () {
		ArtefactPicker picker = Add<ArtefactPicker>("Artefact");
		picker.thisObject = picker.gameObject;
		picker.thisObjects = Hidden("Shown");
		picker.Wave = Hidden("Wave");
		
		picker.gameObject.SendMessage("pickup");
		
		Assert.True(picker.thisObjects.active);
		Assert.True(picker.Wave.active);
		// No frame runs, so the item is removed at once.
		Assert.False(Loaded(picker.thisObject));
	}
	
	[Fact]
	public void ItemPickupShowsObjectsAndDestroysItemAtOnce () {
		ItemPickup item = Add<ItemPickup>("Item");
		item.thisObject = item.gameObject;
		item.thisObjects = Hidden("Shown");
		
		item.gameObject.SendMessage("pickup");
		
		Assert.True(item.thisObjects.active);
		Assert.False(Loaded(item.thisObject));
	}
	
	[Fact]
	public void ON1OBJSwapsObjectsAndPlaysSound () {
		ON1OBJ on = Add<ON1OBJ>("Switch");
		on.thisObject = on.gameObject;
		on.monstr = new GameObject("Monster");
		on.thisObject1 = Hidden("Shown");
		on.pickSound = new AudioClip();
		on.audioEnter = Add<AudioSource>("Audio");
		
		on.gameObject.SendMessage("com");
		
		Assert.False(on.thisObject.active || on.monstr.active);
		Assert.True(on.thisObject1.active);
		Assert.Same(on.pickSound, on.audioEnter.clip);
		Assert.True(on.audioEnter.isPlaying);
	}
	
	[Fact]
	public void BarrierDisablerHidesBarriersAndDestroysItselfAtFrameEnd () {
		BarrierDisabler disabler = Add<BarrierDisabler>("Lever");
		disabler.thisObject = disabler.gameObject;
		disabler.Barer = new GameObject("Barer");
		disabler.BarerVorota = new GameObject("BarerVorota");
		
		disabler.gameObject.SendMessage("GGame1");
		Assert.False(disabler.Barer.active || disabler.BarerVorota.active);
		// Still loaded right after the message and gone after one frame, so removal waits for the
		// frame's end.
		Assert.True(Loaded(disabler.thisObject));
		Engine.Run(0.02f);
		Assert.False(Loaded(disabler.thisObject));
	}
	
	[Fact]
	public void RicarPickupPlaysSoundAndClipAndDestroysItselfAtFrameEnd () {
		RicarPickup pickup = Add<RicarPickup>("Pickup");
		pickup.thisObject = pickup.gameObject;
		pickup.Ricar = new GameObject("Ricar");
		pickup.Ricar.AddComponent<Animation>();
		pickup.RicarClip = new AnimationClip { name = "ride" };
		pickup.pickSound = new AudioClip();
		pickup.audioEnter = Add<AudioSource>("Audio");
		
		pickup.gameObject.SendMessage("GGame2");
		Assert.Same(pickup.pickSound, pickup.audioEnter.clip);
		Assert.True(pickup.audioEnter.isPlaying);
		Assert.True(pickup.Ricar.animation.IsPlaying("ride"));
		Assert.True(Loaded(pickup.thisObject));
		Engine.Run(0.02f);
		Assert.False(Loaded(pickup.thisObject));
	}
	
	[Fact]
	public void TriggerAnimationPlaysSoundAndClipAndDestroysTriggerForPlayerOnly () {
		TriggerAnimation trigger = Add<TriggerAnimation>("Trigger");
		trigger.thisObject = trigger.gameObject;
		trigger.Ricar = new GameObject("Ricar");
		trigger.Ricar.AddComponent<Animation>();
		trigger.AnimationToPlay = new AnimationClip { name = "jump" };
		trigger.pickSound = new AudioClip();
		trigger.audioEnter = Add<AudioSource>("Audio");
		Collider player = Add<Collider>("Player");
		player.gameObject.tag = "Player";
		Engine.Run(0.02f);
		
		// The Box collider keeps the default tag "Untagged", so nothing may play or be removed.
		trigger.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Box"));
		Engine.Run(0.02f);
		Assert.False(trigger.audioEnter.isPlaying);
		Assert.False(trigger.Ricar.animation.IsPlaying("jump"));
		Assert.True(Loaded(trigger.thisObject));
		
		trigger.gameObject.SendMessage("OnTriggerEnter", player);
		Engine.Run(0.02f);
		
		Assert.Same(trigger.pickSound, trigger.audioEnter.clip);
		Assert.True(trigger.audioEnter.isPlaying);
		Assert.True(trigger.Ricar.animation.IsPlaying("jump"));
		// The frame after the Player's entry removes the trigger.
		Assert.False(Loaded(trigger.thisObject));
	}
}
