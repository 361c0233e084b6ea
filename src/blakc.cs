/*
 * Runs one computer-controlled fighter. Each frame it checks health; on death it spawns spaw,
 * credits the killer in Rankingg and resets. It then reads the blakSight1 and blakSight3 flags,
 * jumps when its linecasts hit, turns at two patrol bounds, shoots while a target is seen and
 * otherwise wanders at random. Trigger callbacks lower the static Mau and set SoDeath, and Update
 * reads both on the next frame; being static, both are shared by every blakc.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class blakc : MonoBehaviour {
    private Rigidbody2D mybody;
    private Animator myanim;

    public float speed;
    public float jumpHight;
    public bool ground;
    public bool doubleJump;
    public Transform cekk;
    public LayerMask las;
    public float Gr;
    public bool sightTrc;
    public bool sightCan;
    public bool sightSau;
    public bool sightSauCan;
    public Transform staTrc;
    public Transform cann;
    public Transform staS;
    public Transform cannS;
    public LayerMask mascan;
    public GameObject bulett;
    public Transform cekDan;
    public Transform[] spa;
    public int M;
    int k;
    public float shoter;
    public float waitshot;
    /// <summary>
    /// Health shared by all blakc instances; starts at 5 and loses 1 per hit or per physics step in
    /// fire.
    /// </summary>
    public static float Mau;
    /// <summary>
    /// Last attacker code, overwritten by each hit so the final one gets credit: 1 to 10 for enemy
    /// bullet names, 100 for "bullet" and "firee", 0 for none.
    /// </summary>
    public static int SoDeath;
    public bool die;
    public float hea;
    public int s;
    public GameObject spaw;
    // Use this for initialization
    void Start () {
        SoDeath = 0;
        Mau = 5;
        die = false;
        mybody = GetComponent<Rigidbody2D>();
        myanim = GetComponentInChildren<Animator>();
        // First random flip comes one second after Start, then one every five seconds.
        InvokeRepeating("RanDomXoay", 1, 5);
        shoter = waitshot;
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update () {
        s = SoDeath;
        hea = Mau;
        if (Mau <= 0)
        {
            gameObject.SetActive(false);
            // spaw is instantiated where the fighter stood.
            Instantiate(spaw, transform.position, Quaternion.identity);
            die = true;
        }
        else
        {
            die = false;
        }

        // Update keeps running for the rest of this frame after SetActive(false), so this block
        // still credits the kill, counts the death and resets the shared statics to 5 health and
        // no attacker.
        if (die)
        {
            gameObject.SetActive(false);
            
            // Code 4 has no branch here, so such a death only raises DeadBlak; SoDeath 5, for
            // example, adds one to killOra.
            if (SoDeath == 1)
            {
                Rankingg.killRed++;
            }
            if (SoDeath == 2)
            {
                Rankingg.killGren++;
            }
            if (SoDeath == 3)
            {
                Rankingg.killWhite++;
            }
            if (SoDeath == 5)
            {
                Rankingg.killOra++;
            }
            if (SoDeath == 6)
            {
                Rankingg.killBlu++;
            }
            if (SoDeath == 7)
            {
                Rankingg.killYelo++;
            }
            if (SoDeath == 8)
            {
                Rankingg.killTim++;
            }
            if (SoDeath == 9)
            {
                Rankingg.killXanh++;
            }
            if (SoDeath == 10)
            {
                Rankingg.killDo++;
            }
            if (SoDeath == 100)
            {
                Rankingg.killYou++;
            }
            Rankingg.DeadBlak++;
            SoDeath = 0;
            Mau = 5;
            blakSight1.ban = false;
        }
        sightTrc = blakSight1.ban;
        // Uses last frame's ground value, so the air jump comes back the frame after landing is
        // seen.
        if (ground)
        {
            doubleJump = false;
        }
        // Grounded when any collider on las lies within radius Gr of cekk.
        ground = Physics2D.OverlapCircle(cekk.transform.position, Gr, las);

        // sight canh

        sightCan = Physics2D.Linecast(staTrc.transform.position, cann.transform.position, mascan);

        sightSauCan = Physics2D.Linecast(staS.transform.position, cannS.transform.position, mascan);
        // A hit on either the front or the rear line through mascan makes the fighter try a jump.
        if (sightCan == true || sightSauCan == true)
        {
            JUMP();
        }
        // Half a second after blakSight3 reports a side, left sets scale x to -1 and right to +1;
        // a coroutine starts every frame the flag holds.
        if (blakSight3.ban)
        {
            StartCoroutine(Xoay11());
        }
        if (blakSight3.ban1)
        {
            StartCoroutine(Xoay());
        }
        // Past either bound, speed points back toward the other one.
        if (transform.position.x > spa[0].transform.position.x)
        {
            speed = -Mathf.Abs(speed);
        }
        if (transform.position.x < spa[1].transform.position.x)
        {
            speed = Mathf.Abs(speed);
        }

        if (sightTrc)
        {
            shoter -= Time.deltaTime;
            // Random.Range(1, 5) yields 1 to 4: 1 moves at speed, 4 at -speed, and 2 or 3 keep the
            // current velocity.
            int n = Random.Range(1, 5);
            if (n < 2)
            {
                mybody.velocity = new Vector2(speed, mybody.velocity.y);
            }
            if (n > 3)
            {
                mybody.velocity = new Vector2(-speed, mybody.velocity.y);
            }
        }
        
        // The timer falls only while sightTrc holds and is not refilled when sight is lost, so
        // seen time adds up: with waitshot 1.5, two 0.75 s sightings give one shot.
        if (shoter < 0)
        {
            Attackk();
            shoter = waitshot;
        }
        if ((!sightSau) && (!sightTrc))
        {
            MRandom();
            // M from 1 to 59, which is 59 of the 101 values, walks at speed and anything else
            // halts, re-rolled each frame; M of 98 also tries a jump.
            if ((M < 60) && (M > 0))
            {
                mybody.velocity = new Vector2(speed, mybody.velocity.y);
            }
            else
            {
                mybody.velocity = new Vector2(0, mybody.velocity.y);

            }
            if (M == 98)
            {
                JUMP();
            }
        }


        Animm();
    }

    /// <summary>
    /// MS the random.
    /// </summary>
    void MRandom()
    {
        M = Random.Range(0, 101);
    }
    /// <summary>
    /// Animm this instance.
    /// </summary>

    void Animm()
    {
        myanim.SetBool("ground", ground);
        myanim.SetFloat("speed", Mathf.Abs(mybody.velocity.x));
        
    }


    /// <summary>
    /// R the anD om xoay.
    /// </summary>
    void RanDomXoay()
    {
        // Range(1, 3) returns 1 or 2, an even pick between x scale +1 and -1.
        int x = Random.Range(1, 3);
        if (x == 1)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
        if (x == 2)
        {
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }
    /// <summary>
    /// J this instance.
    /// </summary>
    void JUMP()
    {
        // di chuyen
        int i = Random.Range(1, 3);
        // Roll 1 jumps only from the ground; roll 2 also allows one air jump, which doubleJump
        // blocks until the fighter is grounded again.
        if (i == 1)
        {
            if (ground)
            {
                mybody.velocity = new Vector2(mybody.velocity.x, jumpHight);
            }
        }
        if (i == 2)
        {
            if (ground)
            {
                mybody.velocity = new Vector2(mybody.velocity.x, jumpHight);
            }
            if ((!ground) && (!doubleJump))
            {
                mybody.velocity = new Vector2(mybody.velocity.x, jumpHight);
                doubleJump = true;
            }
        }

    }

    /// <summary>
    /// Xoay this instance.
    /// </summary>
    IEnumerator Xoay()
    {
        yield return new WaitForSeconds(0.5f);
        transform.localScale = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// Xoay11 this instance.
    /// </summary>
    IEnumerator Xoay11()
    {
        yield return new WaitForSeconds(0.5f);
        transform.localScale = new Vector3(-1, 1, 1);
    }

    /// <summary>
    /// Attackk this instance.
    /// </summary>
    void Attackk()
    {
        Instantiate(bulett, cekDan.transform.position, Quaternion.identity);
    }
    /// <summary>
    /// Ons the trigger enter2 d.
    /// </summary>
    /// <param name="col">Col.</param>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "bulletEne")
        {
            switch (col.name)
            {
                case "RedEnemyDan(Clone)":
                    Sodedie(1);
                    break;
                case "GreenEnemyDan(Clone)":
                    Sodedie(2);
                    break;
                case "whitEnemyDan(Clone)":
                    Sodedie(3);
                    break;
                case "BlakEnemyDan(Clone)":
                    Sodedie(4);
                    break;
                case "OraEnemyDan(Clone)":
                    Sodedie(5);
                    break;
                case "BlueEnemyDan(Clone)":
                    Sodedie(6);
                    break;
                case "YelowEnemyDan(Clone)":
                    Sodedie(7);
                    break;
                case "TimEnemyDan(Clone)":
                    Sodedie(8);
                    break;
                case "XaEnemyDan(Clone)":
                    Sodedie(9);
                    break;
                case "DoEnemyDan(Clone)":
                    Sodedie(10);
                    break;

            }
            // Every "bulletEne" hit costs one health even when its name matches no case; SoDeath
            // then keeps its old code.
            TruMau(1);
        }
        if (col.tag == "bullet")
        {
            Sodedie(100);
            TruMau(1);
        }
        if (col.tag == "hea")
        {
            Mau = 5;
        }
    }

    /// <summary>
    /// Sodedie the specified i.
    /// </summary>
    /// <param name="i">The index.</param>
    public void Sodedie(int i)
    {
        SoDeath = i;
    }

    /// <summary>
    /// Ons the trigger stay2 d.
    /// </summary>
    /// <param name="col">Col.</param>
    private void OnTriggerStay2D(Collider2D col)
    {
        // Stay repeats each physics step, so fire drains one health per step: from 5, five steps
        // end the fighter.
        if (col.tag == "firee")
        {
            Sodedie(100);
            Mau--;
        }
        if (col.tag == "fireeEne")
        {

            Sodedie(1);
            Mau--;
        }
    }

    /// <summary>
    /// Static, so a call from anywhere lowers the shared health; five one-point hits take 5 to 0.
    /// </summary>
    public static void TruMau(float exHeahlth)
    {
        Mau -= exHeahlth;
    }
}
