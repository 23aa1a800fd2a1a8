/*
 * Holds the game frozen when the scene starts until Fire1 is pressed, then resumes time and
 * removes the object named PlayButton.
 */
using UnityEngine;


public class PauseScript : MonoBehaviour
{
    public int pauseState = 1;
    GameObject PlayButton;


    // Use this for initialization
    void Start ()
        {
        
        PlayButton = GameObject.Find("PlayButton");
    }
    
    // Update is called once per frame
    void Update ()
    {
        if (pauseState == 1)
        {
            Time.timeScale = 0f;
        }
        if (Input.GetButton("Fire1"))
        {
            Time.timeScale = 1f;
            // Once pauseState is no longer 1, Update stops setting timeScale back to 0.
            pauseState--;
            Destroy(PlayButton);
        }

    }
}
