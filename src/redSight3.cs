using UnityEngine;

/// <summary>
/// Records the side an opponent entered from: ban when it is left of this trigger, ban1 when right.
/// Exit on either side clears both.
/// </summary>
public class redSight3 : MonoBehaviour {

	public static bool ban;
	public static bool ban1;
	
		
	void OnTriggerEnter2D(Collider2D col){
		
		if (col.gameObject.tag == "pla"|| col.gameObject.tag == "ene"){
			
			
			if (col .gameObject .transform .position .x < transform .position .x ){
				ban = true ;
				ban1 =false ;		
				
			}else{
				ban = false ;
				ban1 =true ;		
			}
			
		}		}
	
	
	void OnTriggerExit2D(Collider2D col){
		
		if (col.gameObject.tag == "pla"|| col.gameObject.tag == "ene"){
			
			
			ban = false ;
			ban1 =false ;		
		}
	}
}
