/*
 * Checks timed effect scripts by running one frame short of each expected time and then one frame
 * more, so a delay that is off by a frame fails.
 */
using UnityEngine;
using Xunit;

public class EffectTests : Level {
	
	[Fact]
	public void GlassRevealSequenceShowsFirstAt2AndSecondAt2Point4Seconds () {
		GlassRevealSequence glass = Add<GlassRevealSequence>("Glass");
		glass.thisObject1 = Hidden("Crack");
		glass.thisObject2 = Hidden("Glass");
		
		Engine.Run(1.98f);
		Assert.False(glass.thisObject1.active);
		Engine.Run(0.02f);
		Assert.True(glass.thisObject1.active);
		// 0.38 s is 19 frames; the 20th brings the second object to 2.4 s.
		Engine.Run(0.38f);
		Assert.False(glass.thisObject2.active);
		Engine.Run(0.02f);
		Assert.True(glass.thisObject2.active);
	}
	
	[Fact]
	public void SparksStopEmittingAfterOneAndFiveSeconds () {
		ParticleEmitter sparks2 = Add<ParticleEmitter>("Sparks02");
		sparks2.gameObject.AddComponent<Sparks02>();
		ParticleEmitter sparks3 = Add<ParticleEmitter>("Sparks03");
		sparks3.gameObject.AddComponent<Sparks03>();
		
		Engine.Run(0.98f);
		Assert.True(sparks3.emit);
		Engine.Run(0.02f);
		Assert.False(sparks3.emit);
		// 3.98 s more brings the total to 4.98 s, so sparks2 must stop on the next frame, at 5 s.
		Engine.Run(3.98f);
		Assert.True(sparks2.emit);
		Engine.Run(0.02f);
		Assert.False(sparks2.emit);
	}
	
	[Fact]
	public void WayPointGizmoDrawsWhiteOpenChain () {
		WayPointGizmo gizmo = Add<WayPointGizmo>("Path");
		gizmo.waypoints = new Transform[] { new GameObject("A").transform, new GameObject("B").transform, new GameObject("C").transform };
		gizmo.waypoints[1].position = new Vector3(1, 0, 0);
		gizmo.waypoints[2].position = new Vector3(1, 0, 1);
		
		// Each frame clears Gizmos.lines before OnDrawGizmos, so only this frame's lines count.
		// Three waypoints give two lines, with no line back from C to A.
		Engine.Run(0.02f);
		
		Assert.Equal(2, Gizmos.lines.Count);
		Assert.Equal(Color.white, Gizmos.lines[0].color);
		Assert.Equal(new Vector3(0, 0, 0), Gizmos.lines[0].from);
		Assert.Equal(new Vector3(1, 0, 0), Gizmos.lines[0].to);
		Assert.Equal(new Vector3(1, 0, 0), Gizmos.lines[1].from);
		Assert.Equal(new Vector3(1, 0, 1), Gizmos.lines[1].to);
	}
}
