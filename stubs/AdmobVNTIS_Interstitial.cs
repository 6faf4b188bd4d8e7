// Stand-in for the AdMob interstitial plug-in: it only records and prints that an ad was asked for.
using UnityEngine;
public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public int Asked; // interstitials asked for
	public void Reklamac() { Asked++; System.Console.WriteLine("ad: interstitial asked for"); }
}
