using UnityEngine;

/// <summary>
/// The gem shop panel that MoreTurn.onBuyDiamons and Complete.onOK open.
/// </summary>
public class Shop : MonoBehaviour {
}
