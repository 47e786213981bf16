/*
 * Scrolls a background sprite sideways every frame and snaps it back to x = 0.9 once it is more
 * than one texture width from the origin. It stops when the player dies.
 */
using UnityEngine;

public class Parallax : MonoBehaviour
{

    [SerializeField] private float moveSpeed;
    [SerializeField] private bool ScrollLeft;

    private float StartPos;
    private float singleTextureWidth;

    // Start is called before the first frame update
    void Start()
    {
        StartPos = 0.9f;
        Setuptexture();

        if (ScrollLeft)
        {
            moveSpeed = -moveSpeed;
        }
    }

    void Setuptexture()
    {
        Sprite sprite = GetComponent<SpriteRenderer>().sprite;
        // Gives the texture width in world units, e.g. 1920 px at 100 px per unit gives 19.2.
        singleTextureWidth = sprite.texture.width / sprite.pixelsPerUnit;
    }

    void Scroll()
    {
        float MoveAmmount = moveSpeed * Time.deltaTime;

        transform.position += new Vector3(MoveAmmount,0,0);
    }

    void CheckReset()
    {
        // Uses the absolute x, so the reset works whichever way the sprite scrolls.
        if (Mathf.Abs(transform.position.x) - singleTextureWidth > 0)
        {
            transform.position = new Vector3(StartPos, transform.position.y, transform.position.z);
        }
    }

    void Update()
    {
        if (Movimento.morte)
        {
            enabled = false;
        }

        Scroll();
        CheckReset();

    }
}
