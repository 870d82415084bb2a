using UnityEngine;

/// <summary>
/// Skrypt do celów testowych
/// </summary>
public class GameControlScript : MonoBehaviour
{
    // referencje do obiektów
    public GameObject player;
    public GameObject pivot;
    public GameObject Miecz;
    public GameObject Coin;
    public GameObject kula;
    public Transform respawnPoint;

    //punkty
    public int points = 100;
    public int points2 = 100;

    //funkcje odpowiedzialne za otwieranie i zamyakanie drzwi
    private float end = 45;
    private float start = 0;
    private float skok;
    private float start2 = 45;
    private float end2 = 0;
    private float skok2;
    private bool flag;
    private bool flag2;

    //zmienne warunkowe punktów i walki
    private bool trafiony;
    private bool kontakt;
    private bool attack;
    private bool zdobycie;
    private bool wygrana;
    private string napis;

    // Use this for initialization
    void Start()
    {
        //Gracz dosigł obrażeń
        trafiony = false;
    }

    // Update is called once per frame
    void Update()
    {
        skok2 = Mathf.Abs(end2 - start2) / 2;

        if (flag == true)
        {
            // Each frame covers half of the remaining gap, so the swing eases out: start goes 0,
            // 22.5, 33.75, 39.375 and so on toward 45.
            skok = Mathf.Abs(end - start) / 2;
            pivot.transform.Rotate(skok, 0, 0);
            start = start + skok;
        }
        if (flag2 == true)
        {
            skok2 = Mathf.Abs(end2 - start2) / 2;
            pivot.transform.Rotate(-skok2, 0, 0);
            start2 = start2 - skok2;
        }
        // Halving never reaches the end exactly, so the swing stops once the gap is under the
        // threshold.
        if (Mathf.Abs(end - start) < 0.01)
        {
            flag = false;
        }
        if (Mathf.Abs(end2 - start2) < 0.001)
        {
            flag2 = false;
        }


        // A press restarts the opening swing from 0 and a release restarts the closing swing from
        // 45. Both act on the same pivot.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            flag = true;
            start = 0;
        }
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            flag2 = true;
            start2 = 45;
        }
    }


    /// <summary>
    /// zmienne warunkowe do punktów, kontaktu i bitwy
    /// </summary>
    public void trafienie()
    {
        trafiony = true;
    }

    public void contact() {
        kontakt = true;
    }

    public void Attack() {
        attack = true;
    }

    public void moneta () {
        zdobycie = true;
    }

    public void winner () {
        wygrana = true;
    }

    /// <summary>
    /// zwiększanie punktów przez kulkę
    /// </summary>
    public void health() {
        // Healing only refills to 100 and never raises points above it.
        if (points < 100) {
            points = 100;
        }
    }

    /// <summary>
    /// wyświetlanie punktów i wiadomości na ekranie
    /// </summary>
    private void OnGUI()
    {
        //startowe wyświetlenie punktów
        GUI.Box(new Rect(Screen.width / 10 - 100, 10, 100, 20), "HP Gracz: " + points);

        //utrata punktów przez gracza i respawn
        if (trafiony == true)
        {
            // OnGUI can run several times per frame, so the flag is cleared here to make one hit
            // cost exactly 5.
            points = points - 5;
            GUI.Box(new Rect(Screen.width / 10 - 100, 10, 100, 20), "HP Gracz: " + points);
            trafiony = false;
        }
        // This needs points to equal 0 exactly. With steps of 5 from 100, that takes 20 hits.
        if (points == 0)
        {
            player.transform.position = respawnPoint.position;
            points = 100;
        }

        //wyświetlanie punktów przeciwnika
        if (kontakt == true) { 
            GUI.Box(new Rect(Screen.width / 10 + 100, 10, 100, 20), "HP Goblin: " + points2);
        }

        //utrata punktów przeciwnika
        if (attack)
        {
            // Each sword hit takes 20 from the goblin: 100, 80, 60, 40, 20, 0.
            if (points2 >= 10)
            {
                points2 = points2 - 20;
                GUI.Box(new Rect(Screen.width / 10 + 100, 10, 100, 20), "HP Goblin: " + points2);
                attack = false;
            } 
            else {
                 points2 = 0;
                }
        }

        //komunikat o zdobyciu monety oraz o zakończeniu
        if(zdobycie == true)
        {
            napis = "Masz monetę";
            GUI.Box(new Rect(Screen.width / 10 + 500, 10, 100, 20), napis);
        }

        if(wygrana == true)
        {
            // Reaching the finish counts as a win only after the coin is collected; otherwise the
            // player is told to go back for it.
            if (zdobycie == true)
            {
                napis = "Wygrałeś";
                GUI.Box(new Rect(Screen.width / 10 + 500, 40, 100, 30), napis);
            }
            else
            {
                napis = "Wróć po monetę";
                GUI.Box(new Rect(Screen.width / 10 + 800, 40, 100, 30), napis);
            }
        }
    }
        

}
