using UnityEngine;

/// <summary>
/// Kill and death tallies of every colour, written by the fighters and shown by the score rows.
/// </summary>
public class Rankingg : MonoBehaviour {

	public static int killRed;
	public static int DeadRed;
	public static int killGren;
	public static int DeadGren;
	public static int killWhite;
	public static int DeadWhite;
	public static int killBlak;
	public static int DeadBlak;
	public static int killOra;
	public static int DeadOra;
	public static int killBlu;
	public static int DeadBlu;
	public static int killYelo;
	public static int DeadYelo;
	public static int killTim;
	public static int DeadTim;
	public static int killXanh;
	public static int DeadXanh;
	public static int killDo;
	public static int DeadDo;
	public static int killYou;
}
