/*
 * Shows the current score every frame, and saves it as the high score and updates the high label
 * whenever it beats the stored PlayerPrefs value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    public Text Contador;
    public Text High;

    public int Score;

    private void Start()
    {
        High.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
    }

    void Update()
    {
        if(Score > PlayerPrefs.GetInt("HighScore", 0))
        {
            PlayerPrefs.SetInt("HighScore", Score);
            High.text = Score.ToString();
        }

        Contador.text = Score.ToString();
    }
}
