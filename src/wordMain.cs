/*
 * Turns horizontal mouse or touch drags into page turns across twenty pages, showing one scene
 * object per page. Update records where the press starts and ends; on release, drag compares the
 * two x positions and moves pageNum by one. On a page change, drag also plays a sound and reset
 * swaps the page texture. speakLoad then hides everything under allScene and shows the scene for
 * the current page. pageNum is the shared state that ties these steps together and is kept between
 * 1 and 20.
 */
using Boo.Lang;
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class wordMain : MonoBehaviour
{
    private float DRAG1_X;

    private float DRAG2_X;

    /// <summary>
    /// Current page, starting at 1; drag keeps it within 1 to 20, the pages that have scene fields.
    /// </summary>
    public int pageNum;

    public GUITexture wordPage;

    public AudioClip dragSound;

    public GameObject allScene;

    public GameObject scene1;

    public GameObject scene2;

    public GameObject scene3;

    public GameObject scene4;

    public GameObject scene5;

    public GameObject scene6;

    public GameObject scene7;

    public GameObject scene8;

    public GameObject scene9;

    public GameObject scene10;

    public GameObject scene11;

    public GameObject scene12;

    public GameObject scene13;

    public GameObject scene14;

    public GameObject scene15;

    public GameObject scene16;

    public GameObject scene17;

    public GameObject scene18;

    public GameObject scene19;

    public GameObject scene20;

    public wordMain()
    {
        pageNum = 1;
    }

    public virtual void Start()
    {
        speakLoad();
    }

    public virtual void speakLoad()
    {
        UnityEngine.MonoBehaviour.print("SPEAKING!!!!!!!");
        // A pageNum outside 1 to 20 matches no branch, so the scene objects are left as they were.
        if (pageNum == 1)
        {
            // allScene is switched off before the page's scene is switched on, so the chosen scene
            // ends up active.
            allScene.SetActiveRecursively(false);
            scene1.SetActiveRecursively(true);
        }
        if (pageNum == 2)
        {
            allScene.SetActiveRecursively(false);
            scene2.SetActiveRecursively(true);
        }
        if (pageNum == 3)
        {
            allScene.SetActiveRecursively(false);
            scene3.SetActiveRecursively(true);
        }
        if (pageNum == 4)
        {
            allScene.SetActiveRecursively(false);
            scene4.SetActiveRecursively(true);
        }
        if (pageNum == 5)
        {
            allScene.SetActiveRecursively(false);
            scene5.SetActiveRecursively(true);
        }
        if (pageNum == 6)
        {
            allScene.SetActiveRecursively(false);
            scene6.SetActiveRecursively(true);
        }
        if (pageNum == 7)
        {
            allScene.SetActiveRecursively(false);
            scene7.SetActiveRecursively(true);
        }
        if (pageNum == 8)
        {
            allScene.SetActiveRecursively(false);
            scene8.SetActiveRecursively(true);
        }
        if (pageNum == 9)
        {
            allScene.SetActiveRecursively(false);
            scene9.SetActiveRecursively(true);
        }
        if (pageNum == 10)
        {
            allScene.SetActiveRecursively(false);
            scene10.SetActiveRecursively(true);
        }
        if (pageNum == 11)
        {
            allScene.SetActiveRecursively(false);
            scene11.SetActiveRecursively(true);
        }
        if (pageNum == 12)
        {
            allScene.SetActiveRecursively(false);
            scene12.SetActiveRecursively(true);
        }
        if (pageNum == 13)
        {
            allScene.SetActiveRecursively(false);
            scene13.SetActiveRecursively(true);
        }
        if (pageNum == 14)
        {
            allScene.SetActiveRecursively(false);
            scene14.SetActiveRecursively(true);
        }
        if (pageNum == 15)
        {
            allScene.SetActiveRecursively(false);
            scene15.SetActiveRecursively(true);
        }
        if (pageNum == 16)
        {
            allScene.SetActiveRecursively(false);
            scene16.SetActiveRecursively(true);
        }
        if (pageNum == 17)
        {
            allScene.SetActiveRecursively(false);
            scene17.SetActiveRecursively(true);
        }
        if (pageNum == 18)
        {
            allScene.SetActiveRecursively(false);
            scene18.SetActiveRecursively(true);
        }
        if (pageNum == 19)
        {
            allScene.SetActiveRecursively(false);
            scene19.SetActiveRecursively(true);
        }
        if (pageNum == 20)
        {
            allScene.SetActiveRecursively(false);
            scene20.SetActiveRecursively(true);
        }
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            DRAG1_X = Input.mousePosition.x;
        }
        // speakLoad runs on every release, even when drag left pageNum unchanged, so a tap
        // re-applies the current page's scene.
        if (Input.GetMouseButtonUp(0))
        {
            DRAG2_X = Input.mousePosition.x;
            drag();
            speakLoad();
        }
    }

    public virtual void OnGUI()
    {
    }

    /// <summary>
    /// Compares the press and release x positions and moves at most one page per release.
    /// </summary>
    public virtual void drag()
    {
        // A positive travel means the pointer moved left. For example, pressing at 400 and
        // releasing at 300 gives 100, which is over 30, so the next page is shown.
        float travel = DRAG1_X - DRAG2_X;
        if (!(travel <= 30))
        {
            if (pageNum < 20)
            {
                pageNum++;
                // The clip is played at a fixed world position rather than at this object's
                // position.
                AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -45));
                reset(pageNum);
            }
        }
        else if (!(travel >= -30))
        {
            if (pageNum > 1)
            {
                pageNum--;
                AudioSource.PlayClipAtPoint(dragSound, new Vector3(0, 1, -45));
                reset(pageNum);
            }
        }
    }

    public virtual void reset(object num)
    {
        // Boo's op_Addition joins "word" with the page number to build the resource name, so page
        // 3 loads the Texture2D named "word3".
        wordPage.guiTexture.texture = (Texture2D)Resources.Load(RuntimeServices.op_Addition("word", num), typeof(Texture2D));
    }

    public virtual void Main()
    {
    }
}
