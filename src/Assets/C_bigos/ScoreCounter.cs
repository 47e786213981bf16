/*
 * Adds one point to the tagged ScoreManager whenever any collider enters this object's trigger.
 */
using UnityEngine;

public class ScoreCounter : MonoBehaviour
{
    Audio audioManager;
    ScoreManager score_manager;
    public void Start()
    {

        score_manager = GameObject.FindGameObjectWithTag("score").GetComponent<ScoreManager>();
    }


    void OnTriggerEnter2D(Collider2D collision)
    {

     score_manager.Score++;
        
    }
}
