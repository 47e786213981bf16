/*
 * Controls the player: any listed input gives an upward impulse, Escape loads scene 0, and a wall
 * trigger either uses up the PowerUps shield or ends the run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Movimento : MonoBehaviour
{
    public GameObject Perdeu;
    /// <summary>
    /// Static death flag that the scrolling and spawning scripts read; Start resets it because a
    /// static value outlives a scene reload.
    /// </summary>
    public static bool morte;

    // Start is called before the first frame update
    void Start()
    {
        morte = false;
        gameObject.GetComponent<Rigidbody2D>();
        gameObject.GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.X) || Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Backspace))
        {

            gameObject.GetComponent<Rigidbody2D>().AddForce(Vector2.up, ForceMode2D.Impulse);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
            SceneManager.LoadScene(0);
        

    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "wall")
        {
            if (PowerUps.bubble)
            {
                PowerUps.bubble = false;
            }
            else
            {
                Perdeu.SetActive(true);
                morte = true;

                // Halts Update, so jump and Escape input stop working after death.
                enabled = false;

            }

        }
    }
}
