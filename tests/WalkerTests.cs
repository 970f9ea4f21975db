/*
 * Tests for the waypoint walkers oneWayPoint and oneWayPoint1 against a player. Walker<T> gives
 * the walker a Rigidbody and an Animation, and puts the player at (0,0,3), close by. Waypoint
 * makes bare transforms on the ground plane. Each test runs the engine and checks velocity and the
 * playing clip. It then moves the player 10 units ahead in +z to test the far case.
 */
using UnityEngine;
using Xunit;

public class WalkerTests : Level {
	
	static T Walker<T> (GameObject player) where T : MonoBehaviour, new() {
		T walker = Add<T>("Walker");
		walker.gameObject.AddComponent<Rigidbody>();
		walker.gameObject.AddComponent<Animation>();
		player.tag = "Player";
		player.transform.position = new Vector3(0, 0, 3);
		return walker;
	}
	
	static Transform Waypoint (float x, float z) {
		Transform waypoint = new GameObject("Waypoint").transform;
		waypoint.position = new Vector3(x, 0, z);
		return waypoint;
	}
	
	[Fact]
	public void OneWayPointWalksWaypointByWaypointNearPlayerAndIdlesFacingHimWhenFar () {
		GameObject player = new GameObject("Player");
		oneWayPoint walker = Walker<oneWayPoint>(player);
		// Element 0 is null. The first velocity, (4,0,0), points along +x toward element 1 at
		// (3,0,0), so the walk should start at index 1.
		walker.Waypoint = new Transform[] { null, Waypoint(3, 0), Waypoint(3, 3) };
		
		Engine.Run(0.04f);
		Assert.Equal(new Vector3(4, 0, 0), walker.rigidbody.velocity);
		Assert.True(walker.animation.IsPlaying("walk"));
		Engine.Run(0.6f);
		// After the turn, the walker heads +z toward (3,0,3). The next run expects movement back
		// in -z.
		Assert.True(walker.rigidbody.velocity.z > 3);
		Engine.Run(0.6f);
		Assert.True(walker.rigidbody.velocity.z < -3);
		
		player.transform.position = walker.transform.position + new Vector3(0, 0, 10);
		Engine.Run(0.02f);
		Assert.Equal(Vector3.zero, walker.rigidbody.velocity);
		// A forward.z above 0.99 means the walker faces almost exactly toward the player, who is
		// now 10 units straight ahead in +z.
		Assert.True(walker.transform.forward.z > 0.99f);
		Assert.True(walker.animation.IsPlaying("idle"));
	}
	
	[Fact]
	public void OneWayPoint1FliesNearPlayerAndHaltsFacingHimWhenFar () {
		GameObject player = new GameObject("Player");
		oneWayPoint1 walker = Walker<oneWayPoint1>(player);
		walker.Waypoint = new Transform[] { null, Waypoint(3, 0) };
		
		Engine.Run(0.04f);
		Assert.Equal(new Vector3(4, 0, 0), walker.rigidbody.velocity);
		Assert.True(walker.animation.IsPlaying("fly"));
		
		player.transform.position = walker.transform.position + new Vector3(0, 0, 10);
		// The clip is switched to "none" first, so the final IsPlaying("fly") shows that the far
		// case itself replays "fly" while the walker stops.
		walker.animation.CrossFade("none");
		Engine.Run(0.02f);
		Assert.Equal(Vector3.zero, walker.rigidbody.velocity);
		Assert.True(walker.transform.forward.z > 0.99f);
		Assert.True(walker.animation.IsPlaying("fly"));
	}
}
