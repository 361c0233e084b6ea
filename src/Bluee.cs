/*
 * Drives one blue fighter. Each frame it handles death and respawn, reads sight flags from
 * BluSight1 and BluSight3, checks the ground and two linecasts, patrols between two bounds, fires
 * on a timer while a target is seen, and wanders at random otherwise. Health Mau and last-hit code
 * SoDeath are static, so every instance shares them. Trigger callbacks lower Mau and set SoDeath,
 * and the next Update turns zero health into a kill credit in Rankingg, a spawned spaw object and
 * health reset to 5.
 */
using UnityEngine;
using System.Collections;

public class Bluee : MonoBehaviour {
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
		// Called by its name string, so renaming RanDomXoay stops the random facing flips, which
		// start after 1 second and repeat every 5.
		InvokeRepeating("RanDomXoay",1,5);

		shoter = waitshot;


	}

	private void Update()
	{
		s = SoDeath;
		hea = Mau;
		// Example: five hits from "RedEnemyDan(Clone)" leave Mau at 0 and SoDeath at 1, so this
		// frame credits killRed and DeadBlu and restores Mau to 5.
		if (Mau <= 0) {
			this.gameObject.SetActive (false);
			Instantiate (spaw, transform.position, Quaternion.identity);
			die = true;
		} else {
			die = false;
		}
		if (die == true) {
			this.gameObject.SetActive (false);
			// SoDeath holds the code of the last hit. Codes 1–5, 7–10 and 100 each credit one
			// Rankingg kill counter, and any other code only counts the death.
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
			if (SoDeath == 5) {
				Rankingg.killOra++;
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
			Rankingg.DeadBlu++;
			SoDeath = 0;
			Mau = 5;
			// Clears blue's own sight flag so it does not fire at once after respawn.
			BluSight1.ban = false;
		}
		sightTrc = BluSight1.ban;
		//checkground
		if (ground)
		{
			// Uses the previous frame's ground result, before it is recomputed below.
			doubleJump = false;
		}
		ground = Physics2D.OverlapCircle(cekk.transform.position, Gr, las);
		sightCan = Physics2D.Linecast(staTrc.transform.position,cann.transform.position,mascan);
		sightSauCan = Physics2D.Linecast(staS.transform.position,cannS.transform.position,mascan);
		if ( sightCan || sightSauCan) {
			JUMP();
		}
		// ban means the target entered left of the sight trigger, which sets scale x to -1 after
		// 0.5 s; ban1 sets it to +1.
		if (BluSight3.ban) {
			StartCoroutine (Xoay11 ());
		}
		if (BluSight3.ban1) {
			StartCoroutine (Xoay ());
		}
		// Past either bound, speed points back toward the other one.
		if (transform.position.x >spa[0].transform.position.x) 
		{
			// spa[0] acts as the right bound and spa[1] as the left, so spa needs at least two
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
			// k runs from 1 to 4. A 1 moves with speed and a 4 moves against it, while a 2 or 3
			// keeps the current horizontal velocity.
			int k = Random.Range (1, 5);
			if(k< 2 ){
				mybody.velocity =new Vector2(speed,mybody.velocity.y);
			}
			if (k >3) {
				mybody.velocity = new Vector2(-speed, mybody.velocity.y);

			}

		}
		// Example: with waitshot 1 at 60 frames a second, a shot comes after about 60 frames of
		// sight, then the countdown restarts. The timer pauses while nothing is seen.
		if (shoter < 0) {
			Attackk ();
			shoter = waitshot;
		}

		if (!sightSau && !sightTrc)
		{
			MRandom();
			// M runs from 0 to 100, so 59 of the 101 values move and the rest stop; 98 also tries
			// a jump.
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
		// k is 1 or 2. A 1 jumps only from the ground, and a 2 also allows one air jump, blocked
		// by doubleJump until ground resets it.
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
		// A bullet name that matches no case leaves SoDeath at the previous hitter but still costs
		// one health.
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
		if (col.tag == "hea") {
			Mau = 5;
		}
	}



	public void Sodedie(int i){
		SoDeath = i;
	}
	private void OnTriggerStay2D(Collider2D col)
	{
		// Stay runs every physics step, so fire drains one health per step while overlapping.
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
