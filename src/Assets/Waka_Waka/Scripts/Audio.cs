using UnityEngine;



public class Audio : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Any collider entering this trigger replays the sound; nothing checks who entered.
    /// </summary>
    public void OnTriggerEnter(Collider Other)
    {
        GetComponent<AudioSource>().Play();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
