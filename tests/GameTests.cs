/*
 * Each test rebuilds the scene with Scene.Load, runs stub frames and then checks the ground's
 * points and colours, the missile's timing and dent, or the ad ids.
 */
using UnityEngine;
using Xunit;

public class GameTests {
	[Fact]
	public void GroundTakesItsPointsAndOneColourScheme() {
		RageSpline ground = Scene.Load();
		MonoBehaviour.Frame();
		for (int i = 0; i < 10; i++) {
			Vector3 point = GameObject.Find("" + i).transform.position;
			// Point i must sit at x = 8i − 36 (i = 0 gives −36, i = 9 gives 36) with the y of the
			// object named i.
			Assert.Equal(new Vector3(8 * i - 36, point.y, 0), ground.mesh[i]);
			Assert.InRange(point.y, 0, 10);
		}
		Color[] colo = (ground.GetComponent(typeof(Shake)) as Shake).colo;
		int scheme = System.Array.IndexOf(colo, ground.outlineColor1);
		// An outline colour missing from colo gives index −1, and −1 % 2 is −1, so this fails as
		// well.
		Assert.Equal(0, scheme % 2);
		Assert.Equal(colo[scheme + 1], ground.fillColor1);
	}

	[Fact]
	public void MissileWaitsThenDentsTheGroundAndIsGone() {
		RageSpline ground = Scene.Load();
		GameObject miss = GameObject.Find("miss");
		Collider collider = miss.GetComponent(typeof(Collider)) as Collider;
		for (int i = 1; i <= 15; i++) {
			MonoBehaviour.Frame();
			if (i == 5) Assert.False(collider.enabled);
		}
		Assert.True(collider.enabled);
		// Keeps the old array; the comparisons need the dent to come through RefreshMesh, which
		// assigns a new copy rather than writing into this one.
		Vector3[] before = ground.mesh;
		miss.transform.position = before[0];
		miss.SendMessage("OnCollisionEnter", new Collision { gameObject = ground.gameObject });
		MonoBehaviour.Frame();
		Assert.Equal(before[0].y - 2, ground.mesh[0].y);
		Assert.Equal(before[1].y - 1, ground.mesh[1].y);
		Assert.Equal(before[2], ground.mesh[2]);
		Assert.Null(GameObject.Find("miss"));
	}

	[Fact]
	public void AdsGetBothUnitIds() {
		Scene.Load();
		MonoBehaviour.Frame();
		string id = "ca-app-pub-0000000000000000/0000000000";
		Assert.Equal(id, AndroidAdMobController.instance.bannerUnitId);
		Assert.Equal(id, AndroidAdMobController.instance.interstitialUnitId);
	}
}
