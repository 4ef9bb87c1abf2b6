using UnityEngine;

public class RenderQueueModifier : MonoBehaviour {

	private Renderer[] _renderers = null;
	private int _lastQueue = 0;
	public int renderQueue =3100;
	void Start () {
	
		// Connect to the child renderers
		_renderers = base.GetComponentsInChildren<Renderer>();
		
		// Update all materials
		foreach(var r in _renderers)
		{
			// Reading .material makes a copy for each renderer, so the queue set here does not
			// touch the shared material.
			r.material.renderQueue = renderQueue;
		}
	}

}
