/*
 * A coroutine started from Start shows TextHint when the scene begins and hides it again after
 * five seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Messeges : MonoBehaviour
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

        yield return new WaitForSeconds(5);

        TextHint.SetActive(false);


    }
}
