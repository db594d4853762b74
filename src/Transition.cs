using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Transition : MonoBehaviour
{
    public GameObject inTransition, outTransition;
    public static bool Yespaused;
    public GameObject TransitionObj, TransitionObj2, Music;

    void Start()
    {
        Music.SetActive(true);
        TransitionObj2.SetActive(false);
        TransitionObj.SetActive(true);

        Yespaused = false;

        outTransition.SetActive(false);

        // Lets the entry animation run for three seconds before hiding it.
        Invoke("inTransitionInvok", 3f);

    }
    // Update is called once per frame
    void Update()
    {
        // Stays true every frame after death; Yespaused lets only the first frame queue the
        // one-second Invoke.
        if (HealthBar.health < 1 && !Yespaused)
        {
            Yespaused = true;
            Invoke("OutTransitionInvok", 1f);
        }
    }

    //آنیمیشن ورود منو

    IEnumerator InsTransition()
    {
        inTransition.SetActive(true);
        yield return new WaitForSeconds(3f);
        inTransition.SetActive(false);
    }
    
    //آنیمیشن خروج منو

    IEnumerator OutTransition()
    {
        Music.SetActive(false);
        TransitionObj2.SetActive(true);
        outTransition.SetActive(true);
        // The scene reloads after three seconds, so the five-second wait and InsTransition below
        // only run if the reload is delayed.
        Invoke("Reload", 3f);

        yield return new WaitForSeconds(5f);
        outTransition.SetActive(false);
        StartCoroutine(InsTransition());
    }

    public void Reload()
    {
        // Reloading by build index restarts the same level from its saved state, with statics such
        // as Yespaused reset in Start.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);//مجدد سین اجرا شود
    }

    public void OutTransitionInvok()
    {
        StartCoroutine(OutTransition());//اجرای انیمیشن خروج منو
    }


    public void inTransitionInvok()
    {
        inTransition.SetActive(false);
    }

}
