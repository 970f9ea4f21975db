/*
 * Checks the end-of-level scripts by their timing, one frame before and at each expected switch.
 */
using UnityEngine;
using Xunit;

public class EndTests : Level {
	
	[Fact]
	public void SLDeadGameWinFadesShowsDeadScreenAndLoadsWinAfterFourSeconds () {
		FadeInOut fade = Add<FadeInOut>("Fader");
		SLDeadGame end = Add<SLDeadGame>("End");
		end.thisObject = end.gameObject;
		end.DeadScreen = Hidden("DeadScreen");
		Application.LoadLevel("level1");
		Engine.Run(0.02f);
		
		end.gameObject.SendMessage("win");
		Assert.Equal(1, FadeInOut.fadeDir);
		Assert.Equal(0.4f, FadeInOut.fadeSpeed);
		Assert.True(end.DeadScreen.active);
		// 50 frames of 0.02 × 0.4 give alpha 0.4; the float sums are compared to three decimals.
		Engine.Run(1);
		Assert.Equal(0.4f, fade.alpha, 3);
		// 1 + 2.98 = 3.98 s after win the level must still be level1; the next frame reaches 4 s.
		Engine.Run(2.98f);
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.True(end.thisObject.active);
		Engine.Run(0.02f);
		Assert.Equal("win", Application.loadedLevelName);
		Assert.False(end.thisObject.active);
		// 0.4 × 4 = 1.6 is clamped to 1.
		Assert.Equal(1, fade.alpha);
	}
	
	[Fact]
	public void SLWinShowsScreenAndLoadsSelectLevelAfterThreeSeconds () {
		SLWin win = Add<SLWin>("Win");
		win.thisObject1 = Hidden("WinScreen");
		Application.LoadLevel("level1");
		
		win.gameObject.SendMessage("dead");
		Assert.True(win.thisObject1.active);
		Engine.Run(2.98f);
		Assert.Equal("level1", Application.loadedLevelName);
		Engine.Run(0.02f);
		Assert.Equal("selectlevel", Application.loadedLevelName);
	}
	
	[Fact]
	public void WinDeadSwitchesCameraOffAndShowsDeadScreenAfter27Seconds () {
		WinDead end = Add<WinDead>("End");
		end.GameCamera = Add<Camera>("Camera");
		// The camera starts hidden, so the first check proves that WinDead has shown it before 27
		// s.
		end.GameCamera.active = false;
		end.DeadScreen = Hidden("DeadScreen");
		
		Engine.Run(26.98f);
		Assert.True(end.GameCamera.active);
		Assert.False(end.DeadScreen.active);
		Engine.Run(0.02f);
		Assert.False(end.GameCamera.active);
		Assert.True(end.DeadScreen.active);
	}
}
