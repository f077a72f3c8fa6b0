/*
 * Checks the smaller scene scripts one at a time: the trailer hitch, the moving platform, the
 * barrier's clip and the camera switcher. Each test builds its scene through Program.Run, lets it
 * start with one frame, then sends keys, clicks, moves or collisions and reads the components
 * back.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class SceneTests {
	[Fact]
	public void HitchJoinsTheTrailerOnceWithinReach() {
		Program.Run("scene trailer", "frames 1");
		Assert.Empty(Drawn("Button"));
		// The hitch button shows once TargetPoint sits at jointpoint's z of -6, a distance of 0.
		Program.Run("move TargetPoint 0 0 -6", "frames 1");
		Assert.Equal(new[] { "" }, Drawn("Button"));
		Assert.False(childmakerb.semiconfm);
		Program.Run("click 300 100", "frames 1");
		Rigidbody trailer = Get<Rigidbody>("trailer");
		ConfigurableJoint joint = Get<ConfigurableJoint>("trailer");
		Assert.Equal(RigidbodyConstraints.None, trailer.constraints);
		Assert.Null(GameObject.Find("CUBE1"));
		Assert.Same(Get<Rigidbody>("truck"), joint.connectedBody);
		Assert.False(joint.autoConfigureConnectedAnchor);
		Assert.Equal(new Vector3(-0.08003101f, 0.1f, -2.750007f), joint.connectedAnchor);
		Assert.True(childmakerb.semiconfm);
		Assert.Empty(Drawn("Button"));
		// The trailer is expected to be kinematic 1.8 s after the hitch and free again 0.4 s
		// later.
		Program.Run("frames 90");
		Assert.True(trailer.isKinematic);
		Program.Run("frames 20");
		Assert.False(trailer.isKinematic);
		Program.Run("hit trailer cone");
		Assert.True(childmakerb.semicol);
		Program.Run("hit trailer endpoint");
		Assert.False(childmakerb.semicol);
	}

	[Fact]
	public void PlatformCarriesOnlyThePlayer() {
		// No crate exists, so Program makes one tagged crate with no Rigidbody, to show that only
		// the Player-tagged truck is joined and parented.
		Program.Run("scene platform", "frames 1", "hit platform crate");
		ConfigurableJoint joint = Get<ConfigurableJoint>("platform");
		Assert.Null(joint.connectedBody);
		Assert.Null(Get<Transform>("crate").parent);
		Program.Run("hit platform truck");
		Assert.Same(Get<Rigidbody>("truck"), joint.connectedBody);
		Assert.Same(Get<Transform>("platform"), Get<Transform>("truck").parent);
	}

	[Fact]
	public void BarrierPlaysTheUpClip() {
		Program.Run("scene barrier", "frames 1");
		Assert.True(Get<Animation>("model").IsPlaying("up"));
	}

	[Fact]
	public void NextCameraActivatesOneObjectAtATimeAndWraps() {
		Program.Run("scene camera", "frames 1");
		GameObject[] objects = Get<SimpleActivatorMenu>("label").objects;
		Assert.Equal("camera1", Get<GUIText>("label").text);
		foreach (int next in new[] { 1, 2, 0 }) {
			Program.Run("key NextCamera", "frames 1");
			Assert.Equal(objects.Select((o, i) => i == next), objects.Select(o => o.activeSelf));
			Assert.Equal(objects[next].name, Get<GUIText>("label").text);
		}
	}
}
