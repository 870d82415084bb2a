using UnityEngine;



public class Goblin : MonoBehaviour
{
    //licznik
    private float licznik = 0;
    
    // Use this for initialization
    void Start()
    {
        
    }

    /// <summary>
    /// Kolizja gracza oraz miecza z goblinem
    /// </summary>
    public void OnTriggerEnter(Collider Other) {
        //warunek z działaniem kolizji z graczem
        if (Other.gameObject.name == "Gracz")
        {
            //jeśli punkty potwora drogą do zera to resetują się one
            if (gameControlScript.points2 == 0)
            {
                // Touching a goblin that is at 0 brings it back to full health.
                gameControlScript.points2 = 100;
            }
            //punkt kontaktu z potworem
            gameControlScript.contact();

            //odpalenie animacji i trafienie gracza
            if (GetComponent<Animation>().Play("attack1"))
            {
                // Animation.Play returns false if the clip cannot start, so the hit only counts
                // when attack1 starts.
                gameControlScript.trafienie();
                print(Other.gameObject.name + " doznał obrażeń");
                // The counter never goes above 1.
                if (licznik < 1)
                {
                    licznik = licznik + 1;
                }
            }
           }

        //Warunek z obsługą kolizji z mieczem
        if (Other.gameObject.name == "sword_01")
        {
            // Destroy takes effect at the end of the frame, so Attack() below still runs and takes
            // 20 down to 0.
            if (gameControlScript.points2 == 20)
            {
                GetComponent<Animation>().Play("death");
                Destroy(this.gameObject);
            }
            gameControlScript.Attack();
            print("Goblin doznał obrażeń");
        }
    }

    private void OnTriggerStay(Collider Other)
    {
    }

    private void OnTriggerExit(Collider Other)
    {
        // Any collider leaving the trigger makes the goblin block.
        GetComponent<Animation>().Play("block");
    }

    /// <summary>
    /// Przyciski działaniem animacji goblina
    /// </summary>
    // Update is called once per frame
    void Update()
    {
        // Keys 1 to 4 play the clips by hand. The else-if chain plays at most one clip per frame.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            GetComponent<Animation>().Play("attack1");

        }
        else if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            GetComponent<Animation>().Play("block");

        }
        else if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            GetComponent<Animation>().Play("death");

        }
        else if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            GetComponent<Animation>().Play("run");

        }
    }
    //referencja do GameController Script
    public GameControlScript gameControlScript;
}
