/*
 * Moves this object forward every frame, steers it from the cross-platform input axes and keeps it
 * from going below the active terrain.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class fly : MonoBehaviour {

    public bool BoostVar;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.position += transform.forward * (Time.deltaTime * 90);
        if(Input.GetButton("Fire1"))
        {
            // Holding Fire1 adds a second step, raising the speed from 90 to 180 units per second.
            transform.position += transform.forward * (Time.deltaTime * 90);
        }
        transform.Rotate( CrossPlatformInputManager.GetAxis("Vertical"),0,
        -CrossPlatformInputManager.GetAxis("Horizontal"));

        // This is the ground height under the current x and z; y is raised to it when lower.
        var terrainY = Terrain.activeTerrain.SampleHeight(transform.position);
        if(terrainY> transform.position.y)
        {
            transform.position = new Vector3(transform.position.x,terrainY,transform.position.z);
        }
    }
}
