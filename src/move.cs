/*
 * Each frame, copies the positions of scene objects named "0", "1" and onward into the matching
 * spline points, then rebuilds the spline mesh.
 */
using UnityEngine;

public class move : MonoBehaviour {
private IRageSpline rageSpline;

void OnEnable()
{
	rageSpline = GetComponent( typeof(RageSpline) ) as IRageSpline;
}



void Update()
{
			for(int i=0;i<rageSpline.GetPointCount();i++){
		        Vector3 pos = GameObject.Find(""+i).transform.position;
		        rageSpline.SetPoint(i,pos);
	        }
	        
	        rageSpline.RefreshMesh(true, true, true);

}
}
