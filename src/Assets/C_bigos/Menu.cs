/*
 * Menu button handlers that either load build scene 1 or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public void Jogar()
    {
        SceneManager.LoadSceneAsync(1);
    }
    public void Sair()
    {
        Application.Quit();
    }
}
