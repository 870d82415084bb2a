using UnityEngine;

/// <summary>
/// Turns two degrees per frame, so the spin speed follows the frame rate.
/// </summary>
public class Belka : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //Animacja belki x
        transform.Rotate(2f, 0f, 0f);
    }
}
