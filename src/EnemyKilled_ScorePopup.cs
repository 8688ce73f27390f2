/*
 * Moves a score popup upward every frame. After destroyTime seconds it puts the popup back at its
 * start position and hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyKilled_ScorePopup : MonoBehaviour
{   
    public GameObject popUPpanal;
    public float destroyTime = 5f;
    public int speed = 90;
    Vector3 startpoint;

    void Start()
    {   
        popUPpanal.gameObject.SetActive(true);
        // The spawn position is saved here so WaitndDestroy can put the popup back there.
        startpoint = transform.position;
        StartCoroutine(WaitndDestroy());
    }

    void Update()
    {   
        // The movement is scaled by frame time. At speed 90 and 60 frames per second, it moves 1.5
        // units per frame.
        float moveY = Time.deltaTime * speed;
        transform.Translate(0, moveY, 0);
        StartCoroutine(WaitndDestroy());
    }

    IEnumerator WaitndDestroy()
    {
        
        yield return new WaitForSeconds(destroyTime);
        transform.position = startpoint;
        popUPpanal.gameObject.SetActive(false);
    }
}
