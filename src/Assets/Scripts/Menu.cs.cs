/*
 * Main menu buttons: play loads the next scene in build order, the alternate mode skips two ahead,
 * and quit exits the application; each spawns the Sound or MonkeySound object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ButtonManager : MonoBehaviour
{
    public GameObject Sound;
    public GameObject MonkeySound;
    public void PlayTheGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        Instantiate(Sound);
    }
    public void QuitGame()
    {
        Debug.Log("exit");
		Application.Quit();
        Instantiate(Sound);
    }
    public void FunkeyMode()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
        Instantiate(MonkeySound);
    }
}
