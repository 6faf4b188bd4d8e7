using UnityEngine;
/// <summary>
/// Holds only the bullet count, which kill rewards raise.
/// </summary>
public class Gun : MonoBehaviour {

	public int ToplamMermiAdeti; // total bullets
}
