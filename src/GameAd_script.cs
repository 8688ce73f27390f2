/*
 * Hides the ad panel at start and shows it half a second later. Button handlers close the panel or
 * open GameUrl or GameUrl1 through Application.OpenURL.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameAd_script : MonoBehaviour
{   
    public GameObject adpanal;
    public string GameUrl;
    public string GameUrl1;

    void Start()
    {   
        adpanal.gameObject.SetActive(false);
        StartCoroutine(waittoshowad());
    }

    IEnumerator waittoshowad()
    {
        yield return new WaitForSeconds(0.5f);
        adpanal.gameObject.SetActive(true);
    }

    public void closeButtonPress(){
        adpanal.gameObject.SetActive(false);
    }

    public void GameButtonPress(){
        Application.OpenURL(GameUrl);
    }

    public void GameButtonPress1(){
        Application.OpenURL(GameUrl1);
    }
}
