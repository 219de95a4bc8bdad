// Stands in for the RageSpline asset; point i is at spline position i.
using UnityEngine;

public interface IRageSpline {
	int GetPointCount();
	void SetPoint(int index, Vector3 position);
	void RefreshMesh(bool refreshFillTriangulation, bool refreshNormals, bool refreshPhysics);
	void SetOutlineColor1(Color color);
	void SetFillColor1(Color color);
	float GetNearestSplinePositionWorldSpace(Vector3 position, int accuracy);
	int GetNearestPointIndex(float splinePosition);
}

public class RageSpline : MonoBehaviour, IRageSpline {
	public Vector3[] points = new Vector3[10];
	public Vector3[] mesh;
	public Color outlineColor1, fillColor1;
	public int GetPointCount() => points.Length;
	public void SetPoint(int index, Vector3 position) => points[index] = position;
	public void RefreshMesh(bool refreshFillTriangulation, bool refreshNormals, bool refreshPhysics) => mesh = (Vector3[])points.Clone();
	public void SetOutlineColor1(Color color) => outlineColor1 = color;
	public void SetFillColor1(Color color) => fillColor1 = color;

	public float GetNearestSplinePositionWorldSpace(Vector3 position, int accuracy) {
		Vector3 local = position - transform.position;
		int nearest = 0;
		for (int i = 1; i < points.Length; i++)
			if ((points[i] - local).magnitude < (points[nearest] - local).magnitude) nearest = i;
		return nearest;
	}

	public int GetNearestPointIndex(float splinePosition) => (int)System.MathF.Round(splinePosition);
}
