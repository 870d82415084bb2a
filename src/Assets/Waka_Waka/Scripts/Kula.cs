using UnityEngine;



public class Kula : MonoBehaviour
{
    //prędkość
    float v = 0.5f;
    
    // Use this for initialization
    void Start()
    {
        
    }


    void OnTriggerEnter(Collider other)
    {
        // Only the object named "Gracz" picks up the ball and gets healed.
        if (other.gameObject.name == "Gracz")
        {
            //odpalenie funkcji dodawania punktów
            gameControlScript.health();
            //zniszczenie kuli
            Destroy(this.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        //udoskonalenie animacji kuli
        if (this.GetComponent<Rigidbody>().position.y <= 1)
        {
            // The ball bobs between y 1 and y 2 at 0.5 units per second, so each way takes about
            // two seconds.
            this.GetComponent<Rigidbody>().velocity = new Vector3(0, v, 0);
        }
        if (this.GetComponent<Rigidbody>().position.y >= 2)
        {
            this.GetComponent<Rigidbody>().velocity = new Vector3(0, -v, 0);
        }
    }

    //referencja do gameControlScript, odpowiadający za warunki dodawania punktów
    public GameControlScript gameControlScript;
}
