/*
 * Awards completion points when this object enters named trigger volumes, adding one to the shared
 * ScoreScript.scoreValue that the score display reads. Each of the five trigger names is matched
 * exactly against the entering collider's GameObject name and has its own flag, so a trigger
 * already counted adds nothing when it is entered again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Collisions : MonoBehaviour
{
    /// <summary>
    /// One flag per trigger name, per instance of this component; each starts false and is set to
    /// true the first time that trigger is scored.
    /// </summary>
    bool mountainTrigger;
    bool waterTrigger;
    bool secondTrigger;
    bool lastTrigger;
    bool firstTrigger;

    private void OnTriggerEnter(Collider collider)
    {
        if (mountainTrigger == false)
        {
            if (collider.gameObject.name == "mountainTrigger")
            {
                ScoreScript.scoreValue++;
                mountainTrigger = true;
            }
        }
        if (waterTrigger == false)
        {
            if (collider.gameObject.name == "waterTrigger")
            {
                ScoreScript.scoreValue++;
                waterTrigger = true;
            }
        }
        if (secondTrigger == false)
        {
            if (collider.gameObject.name == "secondTrigger")
            {
                ScoreScript.scoreValue++;
                secondTrigger = true;
            }
        }
        if (lastTrigger == false)
        {
            if (collider.gameObject.name == "lastTrigger")
            {
                Debug.Log("activated");
                ScoreScript.scoreValue++;
                lastTrigger = true;
            }
        }
        if (firstTrigger == false)
        {
            if (collider.gameObject.name == "firstTrigger")
            {
                ScoreScript.scoreValue++;
                firstTrigger = true;
            }
        }
    }
}
