// Stand-in for NGUI's UIGrid: lays its children out in rows of maxPerLine cells.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public int maxPerLine;
	public float cellWidth = 200;
	public float cellHeight = 200;
	readonly List<Transform> laidOut = new List<Transform>();

	public void AddChild(Transform t)
	{
		t.parent = transform;
		laidOut.Add(t);
		reposition();
	}

	/// <summary>
	/// Takes the child out of the layout only; it stays a child of the grid.
	/// </summary>
	public void RemoveChild(Transform t)
	{
		laidOut.Remove(t);
		reposition();
	}

	public Transform GetChild(int index)
	{
		return transform.GetChild(index);
	}

	void reposition()
	{
		laidOut.RemoveAll(t => t == null);
		int perLine = maxPerLine > 0 ? maxPerLine : laidOut.Count;
		for (int i = 0; i < laidOut.Count; i++)
		{
			laidOut[i].localPosition = new Vector3(i % perLine * cellWidth, -(i / perLine) * cellHeight);
		}
	}
}
