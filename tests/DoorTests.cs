/*
 * Checks the door and note scripts by sending their messages directly and reading the shown
 * objects, the AudioSource and PlayerPrefs. CodeON is the PlayerPrefs key that links ZPOpen2's
 * door to the label that CodeONOF shows in a later scene.
 */
using UnityEngine;
using Xunit;

public class DoorTests : Level {
	
	[Fact]
	public void CodeONOFShowsHealthLabelOnlyWhenCodeONIsSaved () {
		// PlayerPrefs is static and the Level constructor's Reset leaves it alone, so the key is
		// cleared to start from 0.
		PlayerPrefs.DeleteKey("CodeON");
		GameObject label = new GameObject("HealthLabel");
		Add<CodeONOF>("CodeONOF");
		Engine.Run(0.02f);
		Assert.False(label.active);
		
		// Stands in for loading the next level: the label and script are built again, while CodeON
		// survives.
		Engine.Reset();
		PlayerPrefs.SetInt("CodeON", 1);
		label = new GameObject("HealthLabel");
		Add<CodeONOF>("CodeONOF");
		Engine.Run(0.02f);
		Assert.True(label.active);
	}
	
	[Fact]
	public void ZPOpenTogglesNoteWithSound () {
		ZPOpen door = Add<ZPOpen>("Door");
		door.Door = door.gameObject;
		door.Zapiska = Hidden("Note");
		door.pickSound = new AudioClip();
		door.audioEnter = Add<AudioSource>("Audio");
		
		door.gameObject.SendMessage("opendoor");
		Assert.True(door.Zapiska.active);
		Assert.True(door.audioEnter.isPlaying);
		// Clearing the clip lets the last assertion prove that the second opendoor assigns it
		// again.
		door.audioEnter.clip = null;
		door.gameObject.SendMessage("opendoor");
		Assert.False(door.Zapiska.active);
		Assert.Same(door.pickSound, door.audioEnter.clip);
	}
	
	[Fact]
	public void ZPOpen2SavesCodeONOnOpeningAndKeepsItOnClosing () {
		PlayerPrefs.DeleteKey("CodeON");
		ZPOpen2 door = Add<ZPOpen2>("Door");
		door.Door = door.gameObject;
		door.Zapiska = Hidden("Note");
		door.CodON = Hidden("CodON");
		door.pickSound = new AudioClip();
		door.audioEnter = Add<AudioSource>("Audio");
		
		door.gameObject.SendMessage("opendoor");
		Assert.True(door.Zapiska.active);
		Assert.True(door.CodON.active);
		Assert.Equal(1, PlayerPrefs.GetInt("CodeON"));
		door.gameObject.SendMessage("opendoor");
		Assert.False(door.Zapiska.active);
		Assert.True(door.CodON.active);
		Assert.Equal(1, PlayerPrefs.GetInt("CodeON"));
	}
	
	[Fact]
	public void RejagOpenDoorFlipsStateAfterTheAnimation () {
		RejagOpenDoor rejag = Add<RejagOpenDoor>("Switch");
		rejag.Door = new GameObject("Door");
		rejag.Door.AddComponent<Animation>();
		// With clips of length 1, 0.98 s is 49 frames and the state must still be unchanged; it
		// flips on the 50th frame, exactly 1 s after opendoor.
		rejag.DoorOpen = new AnimationClip { name = "open", length = 1 };
		rejag.DoorClose = new AnimationClip { name = "close", length = 1 };
		rejag.thisObjects = new GameObject("Lamp");
		rejag.thisObjects.AddComponent<Animation>();
		rejag.OpenedClip = new AnimationClip { name = "opened" };
		rejag.ClosedClip = new AnimationClip { name = "closed" };
		
		rejag.gameObject.SendMessage("opendoor");
		Assert.True(rejag.Door.animation.IsPlaying("open"));
		Engine.Run(0.98f);
		Assert.True(rejag.dclosed);
		Engine.Run(0.02f);
		Assert.False(rejag.dclosed);
		Assert.True(rejag.thisObjects.animation.IsPlaying("opened"));
		
		rejag.gameObject.SendMessage("opendoor");
		Assert.True(rejag.Door.animation.IsPlaying("close"));
		Engine.Run(1);
		Assert.True(rejag.dclosed);
		Assert.True(rejag.thisObjects.animation.IsPlaying("closed"));
	}
}
