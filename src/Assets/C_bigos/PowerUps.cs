using UnityEngine;

public class PowerUps : MonoBehaviour
{
    public static bool bubble;
    // Start is called before the first frame update
    void Start()
    {
        bubble = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Any trigger contact grants the bubble; the other collider is not checked.
        bubble = true;
        Destroy(gameObject);
    }
}
