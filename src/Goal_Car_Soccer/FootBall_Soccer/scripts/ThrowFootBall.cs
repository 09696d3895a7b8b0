/*
 * On each left click, moves the football to the camera ray under the mouse, activates it and
 * pushes it along that ray.
 */
using UnityEngine;

public class ThrowFootBall : MonoBehaviour 
{
    public Rigidbody football;
    public float forceToAdd = 1000;

    // Update is called once per frame
    void Update ()
    {

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if(Input.GetMouseButtonDown(0))
        {
            football.Sleep();
            football.transform.position = ray.origin;
            football.gameObject.SetActive(true);
            
            football.AddForce(ray.direction * forceToAdd, ForceMode.Acceleration);
            

        }
    }

    public int getRandom()
    {
       // The integer overload excludes the maximum, so this returns 0 to 4.
       return Random.Range(0,5);
    }
}
