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
		Engine.Run(1);
		Assert.Equal(0.4f, fade.alpha, 3);
		Engine.Run(2.98f);
		Assert.Equal("level1", Application.loadedLevelName);
		Assert.True(end.thisObject.active);
		Engine.Run(0.02f);
		Assert.Equal("win", Application.loadedLevelName);
		Assert.False(end.thisObject.active);
		Assert.Equal(1, fade.alpha);
	}
}
