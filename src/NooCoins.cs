using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NooCoins : MonoBehaviour
{
    Animator anim;
    public GameObject NoCo;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        

    }

    // Update is called once per frame
    void Update()
    {
        // A new coroutine starts every frame. Only the one that raised the NoCoins bool clears it,
        // 2 s later.
        StartCoroutine(nooocoin());


    }

    IEnumerator nooocoin()
    {
        // Pressing F with fewer than 3 coins raises the bool.
        if (Input.GetKeyDown(KeyCode.F) && Couns.coin < 3)
        {
            anim.SetBool("NoCoins", true);

            yield return new WaitForSeconds(2);
            anim.SetBool("NoCoins", false);
        }
    }
}
