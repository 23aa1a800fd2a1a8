using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {


    public Text timerText;

    public float seconds, minutes;
    // Use this for initialization
    void Start () {
        timerText = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

        // Time.timeSinceLevelLoad stops while timeScale is 0. For example, 125.7 s gives 2 and 5,
        // shown as "02:05".
        minutes = (int)(Time.timeSinceLevelLoad / 60f);
        seconds = (int)(Time.timeSinceLevelLoad % 60f);
        timerText.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        
    }
}
