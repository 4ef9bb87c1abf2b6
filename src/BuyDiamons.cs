using UnityEngine;

/// <summary>
/// Holds no state or logic; MoreTurn only keeps a reference to it.
/// </summary>
public class BuyDiamons : MonoBehaviour {

	public BuyDiamons ()
	{
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
