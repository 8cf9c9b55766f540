/*
 * Drives a level-select list of 30 levels laid out on three pages, with HolderNivoi at x 0, -20
 * and -40. Start runs ProveriNivoe to show locks and stars for the stored difficulty. Each Update
 * measures how fast the list moves. A press records what was hit and which level, and handles the
 * back and page buttons. Holding drags the list. Releasing on the same level saves it and loads
 * scene 1, then picks a page to snap to. The vrati flag lets the snap glide run until it arrives.
 * PunaTacka marks the current page.
 */
using UnityEngine;

public class SwipeSkripta : MonoBehaviour
{
    public GameObject HolderNivoi;
    private Vector3 SliderPocetna;
    private Vector3 SliderTrenutna;
    private Vector3 SliderKonacna;
    private bool vrati;
    private string rez;
    int pom2;
    bool levo = false;
    private Vector3 MisPozicija;
    public GameObject PrviEkran;
    public GameObject NivoiRoot;
    public float speed; // Speed of the scrolling list based on translation.

    public Transform DugmeBack;
    public GameObject PunaTacka;
    public Transform DugmeDesno;
    public Transform DugmeLevo;
    private int broj;
    public GameObject[] nivoi = new GameObject[30];
    public int brojNivoa = 30;
    private Vector3 lastPosition = Vector3.zero; // Used to calculate the scrolling speed and direction.

    public GameObject[] Katanci = new GameObject[30];
    public GameObject[] Zvezdice = new GameObject[30];

    string tezinaStr = string.Empty;

    void Start()
    {
        ProveriNivoe();

        speed = 0;
    }

    void Update()
    {
        // Speed is the x change since the last frame times 40, clamped to ±5; for example, a move
        // of +0.05 gives 2. A positive speed sets levo, a negative one clears it, and zero keeps
        // the last direction.
        speed = (HolderNivoi.transform.position.x - lastPosition.x) * 40;
        speed = Mathf.Clamp(speed, -5, 5);

        if (speed > 0)
        {
            levo = true;
        }
        else if (speed < 0)
        {
            levo = false;
        }

        lastPosition = HolderNivoi.transform.position;

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            PrviEkran.SetActive(true);
            NivoiRoot.SetActive(false);
        }
        if (Input.GetMouseButtonDown(0))
        {
            vrati = false;
            // Holds the name of the hit object, with the ray limited to 30 units. Dragging below
            // only happens when that name is "HolderNivoi" or "Katanac".
            rez = RaycastFunct(Input.mousePosition);
            // The world position of the press is the drag anchor, and the three slider vectors all
            // start from the current list position.
            MisPozicija = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            SliderPocetna = HolderNivoi.transform.position;
            SliderTrenutna = HolderNivoi.transform.position;
            SliderKonacna = HolderNivoi.transform.position;


            RaycastHit hitingObject;

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // A press off the levels remembers none.
            broj = -1;
            if (Physics.Raycast(ray, out hitingObject))
            {
                for (int i = 0; i < 30; i++)
                {		//izvrsava se za svaki tag button dok ne nadje koji je button kliknut

                    if (hitingObject.transform == nivoi[i].transform)
                    {
                        broj = i;
                    }
                }
                if (hitingObject.transform == DugmeBack.transform)
                {
                    PrviEkran.SetActive(true);
                    NivoiRoot.SetActive(false);
                }
                if (hitingObject.transform == DugmeDesno.transform)
                {
                    // Steps one page toward more negative x: from page 0 to -20, and from the -20
                    // page to -40. At -40 nothing happens.
                    if (HolderNivoi.transform.position.x > -10.0f)
                    {
                        HolderNivoi.transform.position = new Vector3(-20.0f, -1.32f, 0.0f);
                    }
                    else if (HolderNivoi.transform.position.x > -30.0f)
                    {
                        HolderNivoi.transform.position = new Vector3(-40.0f, -1.32f, 0.0f);
                    }


                }


                if (hitingObject.transform == DugmeLevo.transform)
                {
                    // Mirrors DugmeDesno by stepping one page back toward x 0.
                    if (HolderNivoi.transform.position.x < -30.0f)
                    {
                        HolderNivoi.transform.position = new Vector3(-20.0f, -1.32f, 0.0f);
                    }
                    else if (HolderNivoi.transform.position.x < -10.0f)
                    {
                        HolderNivoi.transform.position = new Vector3(0.0f, -1.32f, 0.0f);
                    }

                }



            }
        }
        else if (Input.GetMouseButton(0))
        {
            // The drag is ignored while a snap glide is running.
            if (!vrati)
            {
                if (rez == "HolderNivoi" || rez == "Katanac")
                {
                    // The target x is the start x minus how far the mouse moved in world space.
                    // For example, with the start at -20, a press at 1 and the mouse now at -2,
                    // the target is -23. The clamp keeps the target within 2.5 of the current x,
                    // and MoveTowards moves at most 30 units per second.
                    SliderTrenutna.x = Mathf.Clamp(SliderPocetna.x - (MisPozicija.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x), HolderNivoi.transform.position.x - 2.5f, HolderNivoi.transform.position.x + 2.5f);
                    HolderNivoi.transform.position = Vector3.MoveTowards(HolderNivoi.transform.position, SliderTrenutna, Time.deltaTime * 30.0f);
                }
                //Granice

                if (HolderNivoi.transform.position.x < -40.0f)
                {
                    // Holds the list inside [-40, 0] on every held frame, whether or not the drag
                    // began on the list.
                    HolderNivoi.transform.position = new Vector3(-40.0f, -1.32f, 0.0f);
                }
                else if (HolderNivoi.transform.position.x > 0.0f)
                {
                    HolderNivoi.transform.position = new Vector3(0.0f, -1.32f, 0.0f);
                }


            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            RaycastHit hitingObject;

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hitingObject))
            {
                for (int i = 0; i < 30; i++)
                {		//izvrsava se za svaki tag button dok ne nadje koji je button kliknut

                    // A level loads only when the release hits the same level the press hit,
                    // because broj is reset to -1 on every press. The saved value is 1 to 30,
                    // under the nivo key of the current difficulty.
                    if (hitingObject.transform == nivoi[i].transform)
                    {
                        if (i == broj)
                        {
                            int nivo = i + 1;
                            PlayerPrefs.SetInt(tezinaStr, nivo);
                            Application.LoadLevel(1);

                        }

                    }



                }
            }




            // Picks the snap page from the release x, the direction and the speed measured at the
            // start of this frame. Moving toward positive x, a speed of at least 0.75 jumps one
            // page toward 0. For example, a release at x -25 with speed 1 goes to 0, and with
            // speed 0.5 it goes to -20.
            float pom = HolderNivoi.transform.position.x;
            if (levo)
            {
                if (HolderNivoi.transform.position.x < -33.0f)
                {
                    if (speed < 0.75f)
                    {
                        // Mathf.Clamp with equal bounds returns that bound, so pom2 is simply the
                        // page x and pom has no effect.
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), -40, -40);
                    }
                    else
                    {
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), -20, -20);

                    }
                }
                else if (HolderNivoi.transform.position.x < -13.0f)
                {
                    if (speed < 0.75f)
                    {
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), -20, -20);
                    }
                    else
                    {
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), 0, 0);
                    }
                }
                else
                {
                    pom2 = Mathf.Clamp((int)Mathf.Round(pom), 0, 0);
                }

            }
            else
            {
                if (HolderNivoi.transform.position.x > -7.0f)
                {
                    // Otherwise a speed below -0.75 jumps one page toward -40. For example, a
                    // release at x -3 with speed -2 goes to -20.
                    if (speed < -0.75f)
                    {
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), -20, -20);
                    }
                    else
                    {
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), 0, 0);
                    }
                }
                else if (HolderNivoi.transform.position.x > -27.0f)
                {
                    if (speed < -0.75f)
                    {
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), -40, -40);
                    }
                    else
                    {
                        pom2 = Mathf.Clamp((int)Mathf.Round(pom), -20, -20);
                    }
                }
                else
                {
                    pom2 = Mathf.Clamp((int)Mathf.Round(pom), -40, -40);
                }
            }

            // Only x is replaced; y and z stay as they were captured at the press.
            SliderKonacna.x = pom2;

            vrati = true;
        }


        if (vrati)
        {
            // Each frame covers a deltaTime * 3 share of the remaining gap, so the glide slows
            // down as it nears the target. Once it is within 0.001, the glide ends and rez is
            // cleared, so a new press is needed to drag.
            HolderNivoi.transform.position = Vector3.Lerp(HolderNivoi.transform.position, SliderKonacna, Time.deltaTime * 3.0f);
            if (Mathf.Abs(HolderNivoi.transform.position.x - SliderKonacna.x) < 0.001f)
            {
                vrati = false;
                rez = string.Empty;
            }
        }
        // PunaTacka sits at one of three x positions, matching the page whose range holds the
        // list's x.
        if (HolderNivoi.transform.position.x < -30.0f)
        {
            PunaTacka.transform.position = new Vector3(0.803f, -4.076f, -0.2f);
        }
        else if (HolderNivoi.transform.position.x > -10.0f)
        {
            PunaTacka.transform.position = new Vector3(-0.795f, -4.076f, -0.2f);
        }
        else
        {
            PunaTacka.transform.position = new Vector3(0.0f, -4.076f, -0.2f);

        }

    }

    /// <summary>
    /// Returns the name of the first object hit within 30 units, or an empty string when nothing is
    /// hit.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hitingObject;

        Ray ray = Camera.main.ScreenPointToRay(tach);
        if (Physics.Raycast(ray, out hitingObject, 30))
        {
            return hitingObject.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Moves the list to the origin and sets vrati with a target of the origin, so Update treats it
    /// as a finished snap.
    /// </summary>
    public void Reset()
    {

        HolderNivoi.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
        vrati = true;
        SliderKonacna = new Vector3(0.0f, 0.0f, 0.0f);


    }

    /// <summary>
    /// Locks all 30 levels and hides every star first. It then unlocks the first omogucen count of
    /// levels and lights as many star children as each level's stored count. For example,
    /// difficulty 2, level 5 reads the key "zvezdica25".
    /// </summary>
    public void ProveriNivoe()
    {
        int tezina = PlayerPrefs.GetInt("tezina");
        // A missing omogucen key reads as 0 through GetInt, which leaves every level locked.
        int brojOmogucenih = 1;
        if (tezina == 1)
        {
            tezinaStr = "nivo1";
            brojOmogucenih = PlayerPrefs.GetInt("omogucen1");
        }
        else if (tezina == 2)
        {
            tezinaStr = "nivo2";
            brojOmogucenih = PlayerPrefs.GetInt("omogucen2");

        }
        else if (tezina == 3)
        {
            tezinaStr = "nivo3";
            brojOmogucenih = PlayerPrefs.GetInt("omogucen3");

        }
        for (int i = 0; i < 30; i++)
        {
            Katanci[i].SetActive(true);
            for (int j = 0; j < 3; j++)
                Zvezdice[i].transform.GetChild(j).gameObject.SetActive(false);
            Zvezdice[i].SetActive(false);
        }
        int[] zvezdice = new int[brojOmogucenih];
        for (int i = 0; i < brojOmogucenih; i++)
        {
            Katanci[i].SetActive(false);
            Zvezdice[i].SetActive(true);
            zvezdice[i] = PlayerPrefs.GetInt("zvezdica" + tezina.ToString() + (i + 1).ToString(), 0);
            for (int j = 0; j < zvezdice[i]; j++)
            {
                Zvezdice[i].transform.GetChild(j).gameObject.SetActive(true);
            }
        }
    }
}
