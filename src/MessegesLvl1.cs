/*
 * A coroutine started from Start shows TextHint when the scene begins and hides it again after
 * fifteen seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MessegesLvl1 : MonoBehaviour
{
    public GameObject TextHint;

    void Start()
    {
        StartCoroutine(Texthints());
    }


    void Update()
    {

    }
    IEnumerator Texthints()
    {
        TextHint.SetActive(true);

        yield return new WaitForSeconds(15);

        TextHint.SetActive(false);


    }
}
