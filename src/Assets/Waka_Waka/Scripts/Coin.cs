using UnityEngine;



public class Coin : MonoBehaviour
{
    public void OnTriggerEnter(Collider Other)
    {
        // Any collider collects the coin. The flag is set before the object is destroyed.
        gameControlScript.moneta();
        //usuwanie monety
        Destroy(gameObject);
    }
    // Use this for initialization
    void Start()
    {
        
    }
    //referencja do GameControlScript
    public GameControlScript gameControlScript;

    // Update is called once per frame
    void Update()
    {
        //Animacja obracania monety
        transform.Rotate(25f, 0f, 0f);
    }

}
