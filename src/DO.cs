/*
 * Runs one computer-controlled fighter. Each frame it reads a ground probe, two obstacle line
 * probes and the static flags of DoSight1 and DoSight3, then jumps, turns, wanders between two
 * patrol points, or strafes and shoots. Health Mau and the last hitter's id SoDeath are statics,
 * so every DO instance shares them, and TruMau lets other code subtract from that health. Trigger
 * callbacks record the hitter and take health. Update checks health first and, at zero or below,
 * deactivates the object, spawns spaw, bumps any Rankingg kill counter matching SoDeath plus
 * DeadDo, and resets health to 5.
 */
using UnityEngine;
using System.Collections;

public class DO : MonoBehaviour {

	Rigidbody2D mybody ;
	Animator myanim;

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

	public Transform[] spa ;

	public int M;
	int k;

	public float shoter;
	public float waitshot;

	public static float Mau;
	/// <summary>
	/// Id of the last hitter: 1 to 10 from enemy bullet names, 100 for "bullet" or "firee" hits,
	/// and 0 once a death is credited.
	/// </summary>
	public static int SoDeath;
	public bool die;

	public float hea;
	public int s;
	public GameObject spaw;

	void Start () {
		
		SoDeath =0;
		Mau=5;
		die =false;
		mybody= GetComponent <Rigidbody2D>();	
		myanim=GetComponentInChildren<Animator>();
		// RanDomXoay first runs after 1 s and then every 5 s.
		InvokeRepeating ("RanDomXoay",1f,5f);	
		shoter =waitshot;
		
	}

	void Update () {
		
		s=SoDeath;
		hea = Mau ;
		
		if (Mau<=0){
			
			gameObject.SetActive(false);
			Instantiate (spaw,transform.position,Quaternion .identity );
			die = true ;}
		else{
			die =false ;}
		if (die ==true ){
			gameObject.SetActive(false);
			
			if (SoDeath ==1){
				Rankingg.killRed ++ ;	}
			if (SoDeath ==2){
				Rankingg.killGren ++ ;	}
			if (SoDeath ==3){
				Rankingg.killWhite ++ ;	}
			if (SoDeath ==4){
				Rankingg.killBlak ++ ;	}
			if (SoDeath ==5){
				Rankingg.killOra ++ ;	}
			if (SoDeath ==6){
				Rankingg.killBlu ++ ;	}
			if (SoDeath ==7){
				Rankingg.killYelo ++ ;	}
			if (SoDeath ==8){
				Rankingg.killTim ++ ;	}
			if (SoDeath ==9){
				Rankingg.killXanh ++ ;	}
			if (SoDeath ==100){
				Rankingg.killYou ++ ;	}
			
			Rankingg.DeadDo ++ ;
			SoDeath =0;
			Mau =5;	
			DoSight1.ban =false ;
		}
		
		sightTrc = DoSight1.ban;
		
		
		// Uses last frame's ground value before it is recomputed below, so the air jump comes back
		// one frame after landing.
		if (ground ==true ){
			doubleJump =false ;}
		
		ground = Physics2D.OverlapCircle (cekk.transform.position ,Gr ,las );
		sightCan	= Physics2D.Linecast (staTrc .transform .position ,cann .transform .position ,mascan);
		sightSauCan	= Physics2D.Linecast (staS .transform .position ,cannS .transform .position ,mascan);
		
		if (sightCan ==true || sightSauCan ==true){
			JUMP();	}
		
		// A new 0.5 s delayed turn starts on every frame the flag holds.
		if (DoSight3.ban == true ){
			StartCoroutine (Xoay11());	}
		if (DoSight3.ban1 == true ){
			StartCoroutine (Xoay());	}
		// Past a patrol point, speed points back toward the other one, so spa[0] must lie to the
		// right of spa[1].
		if (	transform .position .x>spa[0].transform .position .x){
			speed =-Mathf.Abs(speed) ;	}
		if (	transform .position .x<spa[1].transform .position .x){
			speed =Mathf.Abs(speed) ;	}
		
		if (sightTrc ==true ){
			shoter -= Time .deltaTime ;			
			// Random.Range(1,5) gives 1 to 4: 1 pushes along speed, 4 pushes against it, and 2 or
			// 3 keep the current velocity.
			int l = Random.Range (1,5);
			if (l<2){
				mybody.velocity =new Vector2 (speed,mybody.velocity .y);;	}
			if (l>3){
				mybody.velocity =new Vector2 (-speed,mybody.velocity .y);;	}			
		}
		// shoter only falls while sightTrc is set, so a shot comes after waitshot seconds of
		// sight, and then the timer restarts.
		if (shoter<0){
			Attackk();
			shoter =waitshot ;   }
		
		
		if ( (sightSau ==false && sightTrc ==false )){
			MRandom ();		
			// M runs 0 to 100: 1 to 59 walk at speed, every other value stops, and 98 also tries a
			// jump.
			if (M<60 && M>0 ){
				mybody.velocity=new Vector2 (speed,mybody.velocity .y);	}
			else {
				mybody.velocity=new Vector2 (0,mybody.velocity .y);	}
			
			if (M==98){
				JUMP();	}}
		Animm();
		
	}
	
	
	void MRandom (){
		
		M=Random.Range (0,101);	}
	
	
	void Animm(){
		myanim.SetBool ("ground",ground );
		myanim.SetFloat("speed",Mathf.Abs (mybody.velocity .x ));	}
	
	
	void RanDomXoay(){
		int i = Random.Range (1,3);
		if (i==1){
			transform.localScale = new Vector3 (1,1,1);		}
		if ( i==2 ){
			transform.localScale = new Vector3 (-1,1,1);		}}
	
	
	/// <summary>
	/// j is 1 or 2: 1 jumps only from the ground, while 2 also allows one jump in the air, spent
	/// until landing clears doubleJump.
	/// </summary>
	void JUMP(){
		int j = Random.Range (1,3);
		
		if (j==1 && ground ==true ){
			mybody .velocity =new Vector2 (mybody.velocity .x,jumpHight);	}
		
		
		if (j==2){
			if (ground ==true ){
				mybody .velocity =new Vector2 (mybody.velocity .x,jumpHight);	}
			if (ground ==false && doubleJump ==false ){
				mybody .velocity =new Vector2 (mybody.velocity .x,jumpHight);
				doubleJump =true;	}}}
	
	
	
	IEnumerator Xoay(){
		
		yield return new WaitForSeconds (0.5f);
		transform.localScale = new Vector3 (1,1,1);	}
	
	
	IEnumerator Xoay11(){
		
		yield return new WaitForSeconds (0.5f);
		transform.localScale = new Vector3 (-1,1,1);	}
	
	
	void Attackk(){
		
		Instantiate (bulett,cekDan.transform .position ,Quaternion .identity);		}
	
	
	/// <summary>
	/// Instantiated prefabs carry Unity's "(Clone)" suffix, so the bullet name tells which side
	/// fired; any "bulletEne" hit costs one point, even with no name match.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		
		if (col .tag == "bulletEne"){
			
			if (col .name == "RedEnemyDan(Clone)"){
				Sodedie(1);		}
			
			if (col .name == "GreenEnemyDan(Clone)"){
				Sodedie(2);		}
			
			if (col .name == "whitEnemyDan(Clone)"){
				Sodedie(3);		}
			
			if (col .name == "BlakEnemyDan(Clone)"){
				Sodedie(4);		}
			
			if (col .name == "OraEnemyDan(Clone)"){
				Sodedie(5);		}
			
			if (col .name == "BlueEnemyDan(Clone)"){
				Sodedie(6);		}
			
			if (col .name == "YelowEnemyDan(Clone)"){
				Sodedie(7);		}
			
			if (col .name == "TimEnemyDan(Clone)"){
				Sodedie(8);		}
			
			if (col .name == "XaEnemyDan(Clone)"){
				Sodedie(9);		}
			
			if (col .name == "DoEnemyDan(Clone)"){
				Sodedie(10);		}
			
			TruMau (1);		}
		
		if (col .tag == "bullet"){
			Sodedie(100);
			TruMau (1);		}
		
		if (col .tag == "hea"){
			Mau = 5 ;		}}
	
	
	public void Sodedie(int i){
		
		SoDeath = i;	}
	
	
	/// <summary>
	/// Runs every physics step while overlapping, so fire drains one point per step, not per
	/// contact.
	/// </summary>
	void OnTriggerStay2D(Collider2D col){
		
		if (col .tag == "firee"){
			Sodedie(100);
			Mau--;		}
		
		if (col .tag == "fireeEne"){
			Sodedie(1);
			Mau--;		}}
	
	
	public static void TruMau (float exHeahlth){
		
		Mau = Mau - exHeahlth;	}
}
