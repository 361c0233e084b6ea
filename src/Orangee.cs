/*
 * Drives one orange fighter. Each frame it settles death and respawn, reads OrangSight1 and
 * OrangSight3 flags, casts for ground and obstacles, keeps between two patrol bounds, shoots on a
 * countdown while a target is in sight, and wanders at random otherwise. Health Mau and the
 * last-hit code SoDeath are static, so all instances share one value of each. Collisions lower Mau
 * and set SoDeath, and the following Update turns health at or below zero into a Rankingg kill
 * credit, a spawned spaw object, a DeadOra count and health reset to 5.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Orangee : MonoBehaviour {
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
	private int k;

	public float shoter;
	public float waitshot;

	public static float Mau;
	public static int SoDeath;
	public bool die;
	public float hea;
	public int s;

	public GameObject spaw;

	private void Start()
	{
		SoDeath = 0;
		Mau = 5;
		die = false;
		mybody=GetComponent<Rigidbody2D>();
		myanim=GetComponentInChildren<Animator>();
		// Invoked by name string; after 1 second and then every 5, it picks a facing of +1 or -1
		// at random.
		InvokeRepeating("RanDomXoay",1,5);

		shoter = waitshot;


	}

	private void Update()
	{
		s = SoDeath;
		hea = Mau;
		// Example: a "bullet" hit at Mau 1 sets SoDeath to 100 and Mau to 0, so this frame credits
		// killYou and DeadOra.
		if (Mau <= 0) {
			this.gameObject.SetActive (false);
			Instantiate (spaw, transform.position, Quaternion.identity);
			die = true;
		} else {
			die = false;
		}
		if (die == true) {
			this.gameObject.SetActive (false);
			// Codes 1–4, 6–10 and 100 each credit one Rankingg kill counter. Code 5 and any other
			// value only count the death.
			if (SoDeath == 1) {
				Rankingg.killRed++;
			}
			if (SoDeath == 2) {
				Rankingg.killGren++;
			}
			if (SoDeath == 3) {
				Rankingg.killWhite++;
			}
			if (SoDeath == 4) {
				Rankingg.killBlak++;
			}

			if (SoDeath == 6) {
				Rankingg.killBlu++;
			}
			if (SoDeath == 7) {
				Rankingg.killYelo++;
			}
			if (SoDeath == 8) {
				Rankingg.killTim++;
			}
			if (SoDeath == 9) {
				Rankingg.killXanh++;
			}
			if (SoDeath == 10) {
				Rankingg.killDo++;
			}
			if (SoDeath == 100) {
				Rankingg.killYou++;
			}
			Rankingg.DeadOra++;
			SoDeath = 0;
			Mau = 5;
			// Clears orange's own sight flag so it does not fire at once after respawn.
			OrangSight1.ban = false;
		}


		sightTrc = OrangSight1.ban;
		//checkground
		if (ground)
		{
			// Resets the air jump from last frame's ground state, before the circle check below
			// refreshes it.
			doubleJump = false;
		}
		ground = Physics2D.OverlapCircle(cekk.transform.position, Gr, las);
		// A hit on either mascan linecast triggers a jump attempt this frame.
		sightCan = Physics2D.Linecast(staTrc.transform.position,cann.transform.position,mascan);
		sightSauCan = Physics2D.Linecast(staS.transform.position,cannS.transform.position,mascan);
        if ( sightCan || sightSauCan) {
			JUMP();
		}
        // ban marks a target entering left of the sight trigger and flips scale x to -1 after 0.5
        // s; ban1 flips it to +1.
        if (OrangSight3.ban) {
			StartCoroutine (Xoay11 ());
		}
        if (OrangSight3.ban1) {
			StartCoroutine (Xoay ());
		}
        // Past either patrol bound, speed points back toward the other one.
        if (transform.position.x >spa[0].transform.position.x) 
        {
            // spa[0] is the right bound and spa[1] the left, so the array needs at least two
            // entries.
            speed = -Mathf.Abs(speed);
        }
        if (transform.position.x <spa[1].transform.position.x) 
        {
            speed = Mathf.Abs(speed);
        }
        if (sightTrc == true) 
        {

            shoter -= Time.deltaTime;
            // k is 1 to 4: 1 moves with speed, 4 against it, and 2 or 3 keep the present
            // horizontal velocity.
            int k = Random.Range (1, 5);
            if(k< 2 ){
                mybody.velocity =new Vector2(speed,mybody.velocity.y);
            }
            if (k >3) {
                mybody.velocity = new Vector2(-speed, mybody.velocity.y);

            }

        }
		// The countdown only runs while sightTrc is true. When it passes zero, one bullet spawns
		// at cekDan and the timer refills to waitshot.
		if (shoter < 0) {
			Attackk ();
			shoter = waitshot;
		}
		
		if (!sightSau && !sightTrc)
        {
            MRandom();
            // M ranges from 0 to 100, so 59 of 101 draws walk at speed, the rest stand still, and
            // 98 also attempts a jump.
            if (M< 60 && M> 0 )
            {
				mybody.velocity =new Vector2(speed,mybody.velocity.y);
            }
            else
            {
                mybody.velocity =new Vector2(0,mybody.velocity.y);
            }
            if(M== 98)
            {
                JUMP();
            }
		}
		Animm();
	}

	private void MRandom()
    {
        M=Random.Range(0,101);
    }
    private void Animm()
    {
        myanim.SetBool("ground",ground);
		myanim.SetFloat("speed",Mathf.Abs(mybody.velocity.x));
	}
    private void RanDomXoay()
    {
        int k =Random.Range(1,3);
        
        if (k ==1) {
			transform.localScale =new Vector3 (1, 1, 1);
        }
        if (k==2) {
			transform.localScale =new Vector3 (-1, 1, 1);
        }
    }
    private void JUMP()
    {
        // k is 1 or 2. A 1 allows only a ground jump, while a 2 also allows a single air jump that
        // sets doubleJump until landing clears it.
        int k =Random.Range(1,3);

        if(k == 1 && ground){
			mybody.velocity =new Vector2 (mybody.velocity.x,jumpHight);
        }
        if (k == 2) 
        {

            if (ground) {
				mybody.velocity = new Vector2 (mybody.velocity.x, jumpHight);
            }
            if (!ground && !doubleJump) {
				mybody.velocity = new Vector2 (mybody.velocity.x, jumpHight);
				doubleJump = true;
            }
        }
    }
	IEnumerator Xoay() {

		yield return new WaitForSeconds(0.5f);
		transform.localScale =new Vector3 (1, 1, 1);
	}
	IEnumerator Xoay11() {

		yield return new WaitForSeconds(0.5f);
		transform.localScale =new Vector3 (-1, 1, 1);
	}
	private void Attackk()
	{
        Instantiate(bulett,cekDan.transform.position,Quaternion.identity);
	}
	private void OnTriggerEnter2D(Collider2D col)
	{
		// Enemy bullets map their name to a hitter code. An unmatched name keeps the previous code
		// but still deducts one health.
		if (col.tag == "bulletEne") {
			switch (col.name) {
			case "RedEnemyDan(Clone)":
				Sodedie (1);
				break;
			case "GreenEnemyDan(Clone)":
				Sodedie (2);
				break;
			case "whitEnemyDan(Clone)":
				Sodedie (3);
				break;
			case "BlakEnemyDan(Clone)":
				Sodedie (4);
				break;
			case  "OraEnemyDan(Clone)":
				Sodedie (5);
				break;
			case "BlueEnemyDan(Clone)":
				Sodedie (6);
				break;
			case "YelowEnemyDan(Clone)":
				Sodedie (7);
				break;
			case "TimEnemyDan(Clone)":
				Sodedie (8);
				break;
			case "XaEnemyDan(Clone)":
				Sodedie (9);
				break;
			case "DoEnemyDan(Clone)":
				Sodedie (10);
				break;
			}
			TruMau (1);
		}
		if (col.tag == "bullet") {
			Sodedie (100);
			TruMau (1);
		}
		// A "hea" pickup refills the shared health to 5.
		if (col.tag == "hea") {
			Mau = 5;
		}
	}



	public void Sodedie(int i){
		SoDeath = i;
	}
	private void OnTriggerStay2D(Collider2D col)
	{
		// Runs every physics step while overlapping, so fire removes one health per step.
		if (col.tag == "firee") {
			Sodedie (100);
			Mau--;
		}
		if (col.tag == "fireeEne") {
			Sodedie (1);
			Mau--;
		}
	}
	public static void TruMau(float exHeahlth)
	{
		Mau -= exHeahlth;
	}
}
