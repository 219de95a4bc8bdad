// The engine's part: builds the scene a Unity scene file would hold and plays it, hits included.
using UnityEngine;

public static class Scene {
	public static RageSpline Load() {
		// The scene list is static, so clearing it lets each call start from an empty scene.
		GameObject.scene.Clear();
		GameObject spline = new GameObject("spline");
		RageSpline ground = spline.AddComponent<RageSpline>();
		Shake shake = spline.AddComponent<Shake>();
		shake.shakeSize = new Vector2 { x = 8, y = 10 };
		shake.clone = new GameObject("clone");
		shake.colo = new Color[8];
		// Red runs from 1/8 to 8/8, so every entry differs.
		for (int i = 0; i < 8; i++) shake.colo[i].r = (i + 1) / 8f;
		spline.AddComponent<move>();
		new GameObject("ads").AddComponent<Invoke_admob>();
		GameObject miss = new GameObject("miss") { transform = { position = new Vector3(-30, 20, 0) } };
		miss.AddComponent<Collider>();
		miss.AddComponent<Rigidbody>();
		missile shot = miss.AddComponent<missile>();
		shot.target = new GameObject("tank");
		shot.explo = new GameObject("explosion");
		return ground;
	}

	static void Main() {
		RageSpline ground = Load();
		GameObject miss = GameObject.Find("miss");
		// Runs until the missile leaves the scene list, as Destroy does.
		while (GameObject.scene.Contains(miss)) {
			MonoBehaviour.Frame();
			// The stub returns a point index as the spline position, so this picks the stored
			// point nearest the missile.
			int nearest = ground.GetNearestPointIndex(ground.GetNearestSplinePositionWorldSpace(miss.transform.position, 100));
			// A hit counts only while the collider is enabled and the missile is at or below that
			// point's height.
			if ((miss.GetComponent(typeof(Collider)) as Collider).enabled && miss.transform.position.y <= ground.mesh[nearest].y)
				miss.SendMessage("OnCollisionEnter", new Collision { gameObject = ground.gameObject });
		}
	}
}
