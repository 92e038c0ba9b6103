// Stand-in for the UI kit's widgets (UIPanel, UILabel, UISprite, UITexture): plain components that
// hold what the scripts set. The kit's touch messages (OnClick, OnPress) come from the host.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	public float alpha = 1f;
}

public class UIWidget : MonoBehaviour {
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
}

public class UILabel : UIWidget {
	public string text = "";
}

public class UISprite : UIWidget {
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UITexture : UIWidget {
	public Texture mainTexture;
	public Rect uvRect;
}
