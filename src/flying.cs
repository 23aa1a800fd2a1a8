/*
 * Moves this object forward or back and turns it about its y axis from the vertical and horizontal
 * input axes.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;



public class flying : MonoBehaviour
{

public float speed = 10f;
public float rotationSpeed = 90.0f;


void Update()
{

float translation = Input.GetAxis("Vertical") * speed;
float rotation = Input.GetAxis("Horizontal") * rotationSpeed;

// Scaling by deltaTime makes speed and rotationSpeed per-second rates.
translation *= Time.deltaTime;
rotation *= Time.deltaTime;


transform.Translate(0, 0, translation);
transform.Rotate(0, rotation, 0);
}


}
