using UnityEngine;
using UnityEngine.UI;



public class Audio2 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Fires once per left mouse press, not on every frame it is held.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            GetComponent<AudioSource>().Play();
        }
        
    }

    
}
