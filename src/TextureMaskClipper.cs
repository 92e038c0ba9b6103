/*
 * Crops a UITexture by rewriting its uvRect every frame, in edit mode too. size is a zoom
 * percentage clamped to [0.1, maxSize], and position shifts the crop in pixels. maxSize is static,
 * so the last instance updated sets it for all.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextureMaskClipper : MonoBehaviour
{
	public Vector2 position = new Vector2(0,0);
	public float size = 1f;

	private float _size;

	private bool baseOnHeight;
	private int wh;
	private UITexture tex;

	public static float maxSize;

	private void Awake()
	{
		tex = GetComponent<UITexture>();
		maxSize = 300f * tex.width / tex.height;
	}

	private void Start ()
	{
		baseOnHeight = tex.height>tex.width;
		wh = baseOnHeight ? tex.height : tex.width;
	}

	private void Update ()
	{
		maxSize = 300f * tex.width / tex.height;
		size = Mathf.Clamp(size,0.1f,maxSize);
		// _size is 100/size: size 100 gives span 1, size 200 gives 0.5. A 600x300 texture scales
		// (1, 0.5) by it.
		_size = 1f/(0.01f*size);
		baseOnHeight = tex.height>tex.width;
		Vector2 uvWH = _size * CheckuvWH(baseOnHeight);
		tex.uvRect = new Rect(CheckuvPosition(position,uvWH),uvWH);
	}

	private Vector2 CheckuvWH(bool b)
	{
		return b?new Vector2((float)tex.width/tex.height,1):new Vector2(1,(float)tex.height/tex.width);
	}

	private Vector2 CheckuvPosition(Vector2 pos,Vector2 rect)
	{
		// Centres the span: span 0.5 starts at 0.25, and each pixel of position moves it by
		// span/width.
		return new Vector2(-0.5f*(rect.x-1) - rect.x*pos.x/tex.width,-0.5f*(rect.y-1) - rect.y*pos.y/tex.height);
	}
}
