using UnityEngine;

public class magneticField : MonoBehaviour {

    public GameObject spaceship;
    public int forceFactor = 10;

    // Update is called once per frame
    void Update () {
        // Pull grows with distance, e.g. 5 units away with factor 10 gives 50 times
        // smoothDeltaTime. Needs a Rigidbody here and spaceship set.
        GetComponent<Rigidbody>().AddForce((spaceship.transform.position - transform.position) * forceFactor * Time.smoothDeltaTime);
	}
}
