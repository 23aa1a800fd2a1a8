/*
 * Shows the shared completion count as text on this object's Text component; other scripts raise
 * the count through the static scoreValue.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScoreScript : MonoBehaviour {

    int startCount;
    int updateCount;
    static int constructorCnt = 0;
    public static int scoreValue;
    public Text score;
    int myInstance;
    public ScoreScript()
    {
        Debug.Log("constructor method count:" + constructorCnt);
        constructorCnt++;
        myInstance = constructorCnt;
    }
    // Use this for initialization
    void Start ()
    {
        Debug.Log("START instance:" + myInstance + " count:" + startCount);
        startCount++;
        // Because the count is static, any instance starting resets it, so each loaded scene
        // begins at 0.
        scoreValue = 0;
    }

    // Update is called once per frame
    void Update ()
    {
        Debug.Log(scoreValue);
        score = GetComponent<Text>();
        if (score != null)
        {
            // The total of 5 matches the five trigger names that Collisions scores.
            score.text = "Completion: " + scoreValue + "/5";
        }
    }

    
	
}
