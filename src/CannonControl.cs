/*
 * A cannon the player operates. Each frame an OverlapBox at Pos checks for the player layer and
 * shows the hint and UI while someone stands inside. Z and X step the shared
 * CannonRange.TimeDelete, which sets how long fired shells live. Q fires one shell from
 * CannonProjSpawn once the cooldown has run out, and ShotBoomb plays the attack animation for 0.6
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CannonControl : MonoBehaviour
{
    private Animator anim;
    private bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    public GameObject Hint;
    public float cooldowntime = 10f;
    public GameObject CannonProjecticle;
    public GameObject CannonProjSpawn;
    private float nexfireTime;
    public GameObject CannonControlUIS;
    // Start is called before the first frame update
    void Start()
    {
        CannonControlUIS.SetActive(false);
        anim = GetComponent<Animator>();
        anim.SetBool("CannonAttacks", false);    
    }

    // Update is called once per frame
    void Update()
    {
        PlayerDetect = Physics2D.OverlapBox(Pos.position,new Vector2(width,height),0f,WhatisPlayer);
        if (PlayerDetect)
        {
            Hint.SetActive(true);
            CannonControlUIS.SetActive(true);
            // minus
            if (Input.GetKeyDown(KeyCode.Z))
            {
                // No bounds are applied here; CannonRange clamps TimeDelete to the range 0 to 5 in
                // its own Update.
                CannonRange.TimeDelete--;
                
            }
            // plus
            if (Input.GetKeyDown(KeyCode.X))
            {
                
                CannonRange.TimeDelete++;

            }
            // nexfireTime starts at 0, so the first Q fires at once. After that, a shot at time 12
            // with cooldowntime 10 blocks Q until past 22.
            if (Time.time > nexfireTime && Input.GetKeyDown(KeyCode.Q))
            {
                SoundManager.PlaySound("Cannon");
                nexfireTime = Time.time + cooldowntime;

                Instantiate(CannonProjecticle,CannonProjSpawn.transform.position,Quaternion.identity);
                StartCoroutine(ShotBoomb());
            }
        }
        if (!PlayerDetect)
        {
            Hint.SetActive(false);
            CannonControlUIS.SetActive(false);

        }
    }
    IEnumerator ShotBoomb()
    {
        anim.SetBool("CannonAttacks",true);
        yield return new WaitForSeconds(0.6f);
      
        anim.SetBool("CannonAttacks", false);
    }

    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.yellow;
        Gizmos.DrawWireCube(Pos.position, new Vector3(width, height, 1));
    }
}
