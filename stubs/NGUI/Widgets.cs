// Stand-in for NGUI's widgets: UIWidget, UISprite, UILabel, UITexture, UIButton and UIScrollView.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
	public Color color;
	public int depth;
	public int width;
	public int height;

	/// <summary>
	/// Does nothing here; NGUI's SetAnchor anchors the widget to go.
	/// </summary>
	public void SetAnchor(GameObject go)
	{
	}
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIButton : MonoBehaviour
{
}

public class UIScrollView : MonoBehaviour
{
	public void ResetPosition()
	{
	}
}
