using UnityEngine;



public class FinishScript : MonoBehaviour
{
    public GameControlScript gameControlScript;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //warunek zakończenia gry
    private void OnTriggerEnter(Collider other)
    {
        // Any collider entering sets the win flag, and the shown code never clears it.
        gameControlScript.winner();
    }
}
