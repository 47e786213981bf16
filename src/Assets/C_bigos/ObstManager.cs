/*
 * Spawns obstacles on a countdown. Each time the timer runs out it places a wall at a random
 * height, or one of five cave prefabs when the score is a nonzero multiple of 15. It then resets
 * the timer from the current score, so walls come faster as the score grows. The spawner disables
 * itself after the player dies.
 */
using UnityEngine;

public class ObstManager : MonoBehaviour
{
    public GameObject Paredes1;
    public GameObject Paredes2;
    public GameObject Caverna;
    public GameObject Caverna2;
    public GameObject Caverna3;
    public GameObject Caverna4;
    public GameObject Caverna5;


    float Cooldown = 2f;

    ScoreManager ScoreManager;

    // Start is called before the first frame update
    void Start()
    {
        ScoreManager = GameObject.FindGameObjectWithTag("score").GetComponent<ScoreManager>();
    }

    // Update is called once per frame
    void Update()
    {
        Spawn();
    }

    void Spawn()
    {
        if (Cooldown <= 0)
        {
            if (ScoreManager.Score % 15 == 0 && ScoreManager.Score != 0)
            {
                SpawnVariation();
            }
            else
            {
                SpawnObstacle();
            }

            // The interval shrinks by 0.03 s per point and stops at 1.2 s, so a score of 10 gives
            // 2.7 s and 60 or more gives 1.2 s.
            Cooldown = 3f - (0.03f * ScoreManager.Score);
            if (Cooldown <= 1.2f)
            {
                Cooldown = 1.2f;
            }

            // After a cave the wait is 9 s; if the score is still on that multiple of 15 when it
            // ends, another cave spawns.
            if (ScoreManager.Score % 15 == 0 && ScoreManager.Score != 0)
            {
                Cooldown = 9;
            }

            if (Movimento.morte)
            {
                enabled = false;
            }

        }

        else
           Cooldown -= Time.deltaTime;
    }

    void SpawnObstacle()
    {
        Instantiate(Paredes1, new Vector3(5, Random.Range(-3f, 3.1f), 0), Quaternion.identity);
    }
    void SpawnVariation()
    {
        // The integer overload excludes its maximum, so the values run from 1 to 5 and the default
        // case is never reached.
        switch (Random.Range(1, 6))
        {
            case 1:
                Instantiate(Caverna, new Vector3(5, -3.8f, 0), Quaternion.identity);
                break;
            case 2:
                Instantiate(Caverna2, new Vector3(5, -3.8f, 0), Quaternion.identity);
                break;
            case 3:
                Instantiate(Caverna3, new Vector3(5, -3.8f, 0), Quaternion.identity);
                break;
            case 4:
                Instantiate(Caverna4, new Vector3(5, -3.8f, 0), Quaternion.identity);
                break;
            case 5:
                Instantiate(Caverna5, new Vector3(5, -3.8f, 0), Quaternion.identity);
                break;
            default:
                Instantiate(Caverna5, new Vector3(5, -3.8f, 0), Quaternion.identity);
                break;
        }
    }
}
