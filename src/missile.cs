/*
 * Launches a physics projectile at a target and dents a terrain spline where it hits. Each frame
 * it pushes toward the target with a force that halves every frame, records the highest y reached,
 * and turns itself along its velocity. Its collider stays off for the first 0.2 seconds. On
 * hitting anything not named "miss", it spawns the explosion, lowers the scene objects named after
 * the nearest spline point indices, and destroys itself.
 */
using System.Collections;
using UnityEngine;

public class missile : MonoBehaviour {
public GameObject explo;
public GameObject target;
public float rot = 0;
private IRageSpline rageSpline;
public float max =0;
void Start() {
	StartCoroutine("gogogo");
	collider.enabled = false;
	rageSpline = GameObject.Find("spline").GetComponent(typeof(RageSpline)) as IRageSpline;
	}
//power of missile forward;
public float power = 1000.0f;
IEnumerator gogogo(){
	yield return new WaitForSeconds (0.2f);
	collider.enabled = true;
}

void Update () { 
//  to target;
	Vector3 target_dir = target.transform.position - transform.position;
	target_dir.Normalize();

//  forward;
	rigidbody.AddForce(target_dir * power);
	// Halving gives 1000, 500, 250 and so on, so the push fades within a few frames and gravity
	// takes over.
	power = power/2;

//  max height;
	if(transform.position.y>max)
	{max = transform.position.y;}
//  adjust rotation ;
if((rigidbody.velocity.y != 0)||(rigidbody.velocity.y != 0))
{
	float angle =Mathf.Atan((rigidbody.velocity.y)/(rigidbody.velocity.x));
	angle = angle*Mathf.Rad2Deg;
     transform.eulerAngles = new Vector3 (0,0,angle);
      if(rot<=0){   transform.Rotate(0,0,-90);}
      else if (rot>0){ transform.Rotate(0,0,90);}
}
}

void OnCollisionEnter(Collision other){
if(other.gameObject.name != "miss"){
	Instantiate(explo, gameObject.transform.position, Quaternion.identity);

float pointPos = rageSpline.GetNearestSplinePositionWorldSpace (gameObject.transform.position, 100);
		int nearestPointIndex = rageSpline.GetNearestPointIndex (pointPos);
		int nearestPointIndex1 = rageSpline.GetNearestPointIndex (pointPos-1.0f);
		int nearestPointIndex2 =rageSpline.GetNearestPointIndex (pointPos+1.0f);
	GameObject nearestPoint =GameObject.Find(""+nearestPointIndex );
	GameObject nearestPoint1 =GameObject.Find(""+nearestPointIndex1 );
	GameObject nearestPoint2 =GameObject.Find(""+nearestPointIndex2 );
	
	// The hit point drops 2 units and its neighbours 1, forming a crater once these objects are
	// copied back into the spline.
	nearestPoint.transform.position -= new Vector3(0,2,0);
	if(nearestPoint1 != null) nearestPoint1.transform.position -= new Vector3(0,1,0);
	if(nearestPoint2 != null) nearestPoint2.transform.position -= new Vector3(0,1,0);
	Debug.Log(""+nearestPointIndex+"max "+max);

    Destroy(gameObject);}
}
}
