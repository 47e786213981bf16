/*
 * Game-over buttons that reload the scene named Vambora or return to build scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart : MonoBehaviour
{
    public void PlayAgain()
    {
        SceneManager.LoadScene("Vambora");
    }
    public void Menu()
    {
        SceneManager.LoadScene(0);
    }
}
