using UnityEngine;

public class modan : MonoBehaviour {
	public UIWidget widget;
	public float alpha =0.01f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The fade is a fixed step per frame, so its speed depends on frame rate; at 0.01, full
		// alpha is gone in 100 frames.
		widget.alpha-=alpha;
	}
}
