using UnityEngine;

/// <summary>
/// The player overlapping the box area reveals three coins and swaps the box sprite.
/// </summary>
public class Box : MonoBehaviour
{

    private bool PlayerDetect;
    public Transform Pos;
    public float width;
    public float height;
    public LayerMask WhatisPlayer;
    public GameObject box_true;
    public GameObject box_falxe;
    public GameObject Coinvisible;
    public GameObject Coinvisible2;
    public GameObject Coinvisible3;

    public static bool DesBorrel = false;
    // Start is called before the first frame update
    void Start()
    {
        Coinvisible.SetActive(false);
        Coinvisible2.SetActive(false);
        Coinvisible3.SetActive(false);

        box_falxe.SetActive(true);
        box_true.SetActive(false);
        DesBorrel = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; the box opens once, while its closed sprite still shows.
        PlayerDetect = Physics2D.OverlapBox(Pos.position, new Vector2(width, height), 0, WhatisPlayer);

        if (PlayerDetect == true && box_falxe.activeSelf)
        {
            SoundManager.PlaySound("Quest");
            box_falxe.SetActive(false);
            box_true.SetActive(true);
            Coinvisible.SetActive(true);
            Coinvisible2.SetActive(true);
            Coinvisible3.SetActive(true);
            // Static flag that other scripts read; it is reset in Start because statics outlive a
            // scene.
            DesBorrel = true;
            
        }
    }
  
}
