/*
 * Drives a computer-controlled 2D character that patrols between two bounds, hops over obstacles
 * found by line casts, fires while timSight1 reports a target and turns toward targets reported by
 * timsight3. Health (Mau) and the code of the last damage source (SoDeath) are static, so every
 * instance shares them. Trigger callbacks set SoDeath and lower Mau. Each Update checks health
 * first; at zero it hides the object, spawns spaw, credits the Rankingg counter picked by SoDeath
 * and resets. It then moves, shoots, and finally pushes state to the Animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimAI : MonoBehaviour {

    /// <summary>
    /// Cached in Start; moves replace only velocity.x and jumps only velocity.y, so the other axis
    /// keeps its physics value.
    /// </summary>
    private Rigidbody2D mybody;
    private Animator myanim;  

    public float speed;
    public float jumpHight;

    /// <summary>
    /// Refreshed each frame by an OverlapCircle of radius Gr at cekk against layers las.
    /// </summary>
    public bool ground;
    public bool doubleJump;
    public Transform cekk;
    public LayerMask las;
    public float Gr;

    // sentry
    public bool sightTrc;
    /// <summary>
    /// Line casts from staTrc to cann and from staS to cannS against mascan; a hit on either calls
    /// JUMP.
    /// </summary>
    public bool sightCan;
    /// <summary>
    /// Only read in this class; when it and sightTrc are both false, the random wander runs.
    /// </summary>
    public bool sightSau;
    public bool sightSauCan;
    public Transform staTrc;
    public Transform cann;
    public Transform staS;
    public Transform cannS;
    public LayerMask mascan;
    //// sau sentry

    public GameObject bulett;
    public Transform cekDan;
    /// <summary>
    /// spa[0] is the right patrol bound and spa[1] the left one, so at least two entries are
    /// required.
    /// </summary>
    public Transform[] spa;
    public int M;
    int k;

    /// <summary>
    /// Seconds left before the next shot; it only counts down while sightTrc is true and is not
    /// reset when the target is lost.
    /// </summary>
    public float shoter;
    public float waitshot;

    public static float Mau;

    /// <summary>
    /// 1 to 10 mark enemy bullet colours, 100 marks a player bullet or fire, and 0 means none since
    /// the last death.
    /// </summary>
    public static int SoDeath;

    public bool die;
    public float hea;

    public int s;

    public GameObject spaw;

    // Use this for initialization
    void Start() {
        // Because these fields are static, each instance that starts resets health and death code
        // for all instances.
        SoDeath = 0;
        Mau = 5f;
        die = false;
        mybody = GetComponent<Rigidbody2D>();
        myanim = GetComponentInChildren<Animator>();

        // Picks a random facing after 1 second, then every 5 seconds.
        InvokeRepeating("RanDomXoay", 1f, 5f);

        shoter = waitshot;
    }

    // Update is called once per frame
    void Update() {

        s = SoDeath;

        hea = Mau;

        // Example: five GreenEnemyDan hits set SoDeath to 2 and take Mau from 5 to 0, so this
        // frame increments killGren and DeadTim, then restores Mau to 5 and SoDeath to 0.
        if (Mau <= 0) {
            this.gameObject.SetActive(false);
            Instantiate(spaw, transform.position, Quaternion.identity);
            die = true;
        }
        else {
            die = false;
        }

        if (die) {
            this.gameObject.SetActive(false);
            if (SoDeath == 1) {
                Rankingg.killRed += 1;
            }

            if (SoDeath == 2) {
                Rankingg.killGren += 1;
            }

            if (SoDeath == 3) {
                Rankingg.killWhite += 1;
            }

            if (SoDeath == 4) {
                Rankingg.killBlak += 1;
            }

            if (SoDeath == 5) {
                Rankingg.killOra += 1;
            }

            if (SoDeath == 6) {
                Rankingg.killBlu += 1;
            }

            if (SoDeath == 7) {
                Rankingg.killYelo += 1;
            }

            if (SoDeath == 9) {
                Rankingg.killXanh += 1;
            }

            if (SoDeath == 10) {
                Rankingg.killDo += 1;
            }

            if (SoDeath == 100) {
                Rankingg.killYou += 1;
            }
            Rankingg.DeadTim += 1;
            SoDeath = 0;
            Mau = 5f;
            // Clears the shared sight flag so the reset character does not keep firing at an old
            // target.
            timSight1.ban = false;
        }

        //////// sentry/////////

        sightTrc = timSight1.ban;

        // Uses last frame's ground before it is refreshed below, so landing clears doubleJump one
        // frame after contact.
        if (ground) {
            doubleJump = false;
        }

        ground = Physics2D.OverlapCircle(cekk.transform.position, Gr, las);

        sightCan = Physics2D.Linecast(staTrc.transform.position, cann.transform.position, mascan);
        sightSauCan = Physics2D.Linecast(staS.transform.position, cannS.transform.position, mascan);

        if (sightCan || sightSauCan) {
            JUMP();
        }

        // Each frame a flag stays set starts another coroutine; ban faces scale -1 and ban1 faces
        // scale 1 after 0.5 seconds.
        if (timsight3.ban) {
            StartCoroutine(Xoay11());
        }

        if (timsight3.ban1) {
            StartCoroutine(Xoay());
        }

        // Past either patrol bound, speed points back toward the other one.
        if (transform.position.x > spa[0].transform.position.x) {
            speed = -Mathf.Abs(speed);
        }
        if (transform.position.x < spa[1].transform.position.x) {
            speed = Mathf.Abs(speed);
        }

        if (sightTrc) {

            shoter -= Time.deltaTime;

            // Random.Range with ints excludes the maximum, giving 1 to 4: 1 moves along speed, 4
            // moves against it, 2 and 3 keep the current velocity.
            int i = Random.Range(1, 5);
            if (i < 2) {
                mybody.velocity = new Vector2(speed, mybody.velocity.y);
            }

            if (i > 3) {
                mybody.velocity = new Vector2(-speed, mybody.velocity.y);
            }

        }
        if (shoter < 0) {
            Attackk();
            shoter = waitshot;
        }

        //////// sau sentry/////////

        if (sightSau == false && sightTrc == false) {
            MRandom();
            // M is 0 to 100, so 59 of 101 values walk and the rest stop; 98 also stops while
            // trying a jump.
            if (M < 60 && M > 0) {
                mybody.velocity = new Vector2(speed, mybody.velocity.y);
            }

            else {
                mybody.velocity = new Vector2(0, mybody.velocity.y);
            }

            if (M == 98) {
                JUMP();
            }
        }



        Animm();
    }



    //random dung yen hay di
    void MRandom() {
        M = Random.Range(0, 101);
    }

    void Animm() {

        myanim.SetBool("ground", ground);
        myanim.SetFloat("speed", Mathf.Abs(mybody.velocity.x));
    }



    void RanDomXoay() {

        // Yields 1 or 2, so each facing is equally likely.
        int i = Random.Range(1, 3);

        if (i == 1) {
            transform.localScale = new Vector3(1, 1, 1);

        }
        if (i == 2) {

            transform.localScale = new Vector3(-1, 1, 1);

        }
    }

    /// <summary>
    /// A coin flip: on 1 it jumps only when grounded; on 2 it can also make one air jump, which
    /// sets doubleJump until landing.
    /// </summary>
    void JUMP() {

        int i= Random.Range(1, 3);

        if (i == 1) {
            if (ground) {
                mybody.velocity = new Vector2(mybody.velocity.x, jumpHight);

            }
        }

        if (i == 2) {
            if (ground) {
                mybody.velocity = new Vector2(mybody.velocity.x, jumpHight);
               
        }

            if (!ground && (!doubleJump)) {

                mybody.velocity = new Vector2(mybody.velocity.x, jumpHight);
                doubleJump = true;
            }
        }
    }

    IEnumerator Xoay() {
        yield return new WaitForSeconds(.5f);
        transform.localScale = new Vector3(1, 1, 1);
    }

    IEnumerator Xoay11() {
        yield return new WaitForSeconds(.5f);
        transform.localScale = new Vector3(-1, 1, 1);
    }

    void Attackk() {
        Instantiate(bulett, cekDan.transform.position, Quaternion.identity);

    }

    /// <summary>
    /// Any "bulletEne" hit costs 1 health, even when its name matches no case and SoDeath is left
    /// unchanged.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col) {

        if (col.tag == "bulletEne") {
            switch (col.name) {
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
            TruMau(1);
        }

        if (col.tag == "bullet") {
            Sodedie(100);
            TruMau(1);
        }
        if (col.tag == "hea") {
            Mau = 5f;
        }


    }


    public void Sodedie(int i) {
        SoDeath = i;
    }

    /// <summary>
    /// Runs on every physics step of overlap, so standing in fire takes 1 health per step, emptying
    /// a full 5 in five steps.
    /// </summary>
    void OnTriggerStay2D(Collider2D col) {
        if (col.tag == "firee") {
            Sodedie(100);
            Mau -= 1;
        }
        if (col.tag == "fireeEne") {
            Sodedie(1);
            Mau -= 1;
        }
    }

    /// <summary>
    /// Static, so any caller lowers the health shared by all instances.
    /// </summary>
    public static void TruMau(float exHeahlth) {
        Mau -= exHeahlth;
    }

}
