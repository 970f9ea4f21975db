/*
 * Tests for the quality and resolution scripts. PauseGrafics is driven by SendMessage with its
 * handler names, and each handler must leave QualitySettings.currentLevel at the matching level.
 * Resol and ResolAND are added to the level and checked after Engine.Run.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : Level {
	
	[Fact]
	public void PauseGraficsSetsEachQualityLevel () {
		GameObject menu = new GameObject("PauseMenu");
		menu.AddComponent<PauseGrafics>();
		
		menu.SendMessage("low");
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
		menu.SendMessage("medium");
		Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);
		// The message is spelled "higt" because that is the handler's name, and SendMessage finds
		// a method only by its exact name.
		menu.SendMessage("higt");
		Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
		menu.SendMessage("Ultra");
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
	}
	
	[Fact]
	public void ResolGivesIPad5Gen1280x960At60HzAndFantastic () {
		iPhoneSettings.generation = iPhoneGeneration.iPad5Gen;
		// Starting at Fastest means the last assertion shows that Resol raised the level to
		// Fantastic.
		QualitySettings.currentLevel = QualityLevel.Fastest;
		Add<Resol>("Resol");
		Engine.Run(0.02f);
		
		Assert.Equal(1280, Screen.width);
		Assert.Equal(960, Screen.height);
		Assert.True(Screen.fullScreen);
		Assert.Equal(60, Screen.preferredRefreshRate);
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
	}
	
	[Fact]
	public void ResolANDHalvesFullHDAndLeavesUnlistedResolutions () {
		// ResolAND is expected to halve 1920x1080 to 960x540.
		Screen.currentResolution = new Resolution { width = 1920, height = 1080 };
		Add<ResolAND>("ResolAND");
		Engine.Run(0.02f);
		Assert.Equal(960, Screen.width);
		Assert.Equal(540, Screen.height);
		
		Engine.Reset();
		Screen.currentResolution = new Resolution { width = 1280, height = 800 };
		// The screen is set to a windowed 1280x800 first. The assertions then show that ResolAND
		// leaves this resolution alone, including windowed mode.
		Screen.SetResolution(1280, 800, false, 60);
		Add<ResolAND>("ResolAND");
		Engine.Run(0.02f);
		Assert.Equal(1280, Screen.width);
		Assert.False(Screen.fullScreen);
	}
}
