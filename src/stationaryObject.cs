/*
 * Each frame lifts this object onto the active terrain when it is below it; for example, y 10 over
 * ground at 12 becomes 12.
 */
using UnityEngine;

public class stationaryObject : MonoBehaviour {

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        var terrainY = Terrain.activeTerrain.SampleHeight(transform.position);
        if (terrainY > transform.position.y)
        {
            transform.position = new Vector3(transform.position.x, terrainY, transform.position.z);
        }
    }
}
