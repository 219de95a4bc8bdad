/*
 * Gives this object's spline one of four random outline and fill colour pairs, then lays its
 * points out at evenly spaced x positions with random heights, spawns a named clone at each point
 * and rebuilds the mesh. Start relies on OnEnable having already fetched the spline.
 */
using UnityEngine;


public class Shake : MonoBehaviour
{
    private IRageSpline rageSpline;
	#region public vars
	public Vector2 shakeSize;
	public GameObject clone;
	public bool ok;
    /// <summary>
    /// Needs at least eight entries, read as outline and fill pairs (0,1), (2,3), (4,5) and (6,7).
    /// </summary>
    public Color[] colo;
	#endregion
    private void OnEnable() 
	{
        rageSpline = GetComponent(typeof(RageSpline)) as IRageSpline;
    }
    void Start()
    {
        

        // The integer Random.Range excludes its maximum, so rand is 0 to 3 and exactly one branch
        // runs.
        int rand = Random.Range(0,4);
        Debug.Log("rand" + rand);
        if (rand == 0)
        {
            
            
            rageSpline.SetOutlineColor1(colo[0]);
            rageSpline.SetFillColor1(colo[1]);
        }
        else if (rand == 1)
        {
          
            rageSpline.SetOutlineColor1(colo[2]);
            rageSpline.SetFillColor1(colo[3]);
        }
        else if (rand == 2)
        {
            rageSpline.SetOutlineColor1(colo[4]);
            rageSpline.SetFillColor1(colo[5]);
        }
        else if (rand == 3)
        {
            rageSpline.SetOutlineColor1(colo[6]);
            rageSpline.SetFillColor1(colo[7]);
        }
        Debug.Log(shakeSize.x + "count" + rageSpline.GetPointCount());
        
        for (int i = 0; i < rageSpline.GetPointCount(); i++)
        {
            // Example: with shakeSize.x 10, point 2 lands at x = 2*10-36 = -16, with y random from
            // 0 to shakeSize.y.
            Vector3 position = new Vector3(((i) * shakeSize.x)-36, Random.Range(0f, shakeSize.y),0);
            rageSpline.SetPoint(i, position);

            GameObject one = Instantiate(clone, position, Quaternion.identity) as GameObject;
            // Each clone is named after its point's index.
            one.name = i.ToString();
        }


        rageSpline.RefreshMesh(true, true, true);
    }
}
