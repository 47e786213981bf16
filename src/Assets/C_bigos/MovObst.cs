using UnityEngine;

public class MovObst : MonoBehaviour
{
    float speed = 3f;

    // Start is called before the first frame update
    void Start()
    {
        // At 3 units per second, an obstacle travels 30 units before being destroyed.
        Destroy(gameObject, 10f);
    }

    // Update is called once per frame
    void Update()
    {
            transform.position += new Vector3(-speed * Time.deltaTime, 0, 0);

            if (Movimento.morte)
                enabled = false;

    }
}
