/*
 * Button handlers that switch scenes by build index relative to the active scene and then spawn
 * object A or B: replay reloads the current scene, NEXTLEVEL goes one ahead, and the Home variants
 * step back one to four.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Events : MonoBehaviour
{
    public GameObject A;
    public GameObject B;

    #region event
    public void ReplayLevel()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Instantiate(A);
    }
    public void Home()
    {
        // From build index 3, Home3 loads index 0.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        Instantiate(B);
    }
    public void Home2()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 2);
        Instantiate(B);
    }
    public void Home3()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 3);
        Instantiate(B);
    }
    public void Home4()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 4);
        Instantiate(B);
    }
    public void NEXTLEVEL()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        Instantiate(A);
    }
    #endregion

}
