using UnityEngine;

public class RespawnScript : MonoBehaviour
{

    public Transform respawnPoint;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //funkcja odpowiedzialny za respawn gracza wewnątrz jaskini
    private void OnTriggerEnter(Collider other)
    {
        // Whatever enters this trigger is moved to respawnPoint, not only the player.
        other.gameObject.transform.position = respawnPoint.position;
    }
}
