/*
 * Lets the player finger-paint on a RenderTexture shown in a RawImage, then scores or saves the
 * result against a template for each level. This variant also ties the canvas reference resolution
 * to the canvas size. When the screen size changes, it rebuilds the target and the touch mapping.
 * Update maps touches into texture space and OnMouseMove stamps brush quads. On release,
 * DoCompletePercent scores the painting against yuantu. Sure turns that score into MessageDoRight
 * or MessageDoWrong and moves to the next level. SetColor and rubber switch the colour and shift
 * the selection buttons by the configured offsets.
 */
using UnityEngine;
using NormalGameController = NormalGameController_v201;
using System.Collections;
using DG.Tweening;
using System.Linq;
using System.IO;
using UnityEngine.UI;
using System;

public class NormalPaintingController_v201 : MonoBehaviour {
	private RenderTexture texRender;
	public Material mat;
	public RawImage PaintRect;
	public Canvas NowCanvas;
	public Texture brushTypeTexture;
	public bool OpenTowFingerMode = true;
	public GameObject ZhunXin;
	/// <summary>
	/// Records whether the previous painting frame had two touches, so switching back to one finger
	/// starts a new stroke.
	/// </summary>
	private bool IsLastTwoFinger = false;
	public float brushScale = 0.5f;
	public Color[] brushColor = {Color.red,new Color(1f, 0.52f, 0f, 1f),Color.yellow,new Color(1f, 0f, 0.78f, 1f), Color.green, new Color(1f, 0.52f, 0.65f, 1f)};
	public GameObject[] brushGameobject;
	public Vector2 brushMoveWhenClick;
	public GameObject rubberGameobject;
	public Vector2 rubberMoveWhenClick;
	public float CompletePercent = 90;
	public bool isNeedCompletePercent = false;
	/// <summary>
	/// While true, Update paints nothing and Sure returns at once.
	/// </summary>
	public bool isdoing = true;

	/// <summary>
	/// Vector3.zero doubles as "no previous point"; OnMouseMove then begins a stroke rather than
	/// interpolating.
	/// </summary>
	Vector3 startPosition = Vector3.zero;
	Vector3 endPosition = Vector3.zero;

	private Color nowcolor;
	private Color lastcolor;

	/// <summary>
	/// Screen-to-texture mapping values filled by GetRightPos and used in Update.
	/// </summary>
	private float scalex;
	private float scaley;
	private float PosLeapx ;
	private float PosLeapy ;
	private int levelcount ;
	private int levelindex = 0;
	// Use this for initialization

	float currentScreenWidth;
	/// <summary>
	/// Last screen size seen. Both fields start at 0, so the first Update always takes the rebuild
	/// branch.
	/// </summary>
	float currentScreenHeight;

	void Start () {
		nowcolor = brushColor[0];
		lastcolor = brushColor[0];
		// Making the reference resolution equal to the canvas size lets GetRightPos work in canvas
		// units.
		NowCanvas.GetComponent<CanvasScaler>().referenceResolution=NowCanvas.GetComponent<RectTransform>().sizeDelta;
		texRender = new RenderTexture((int)PaintRect.GetComponent<RectTransform>().sizeDelta.x, (int)PaintRect.GetComponent<RectTransform>().sizeDelta.y, 24, RenderTextureFormat.ARGB32);
		Clear();
		GetRightPos();
		levelcount = GetComponent<NormalGameController>().Levels.Count();
	}

	// Update is called once per frame
	void Update () {
		// After a resize, the target is recreated and cleared, so any painting done so far is
		// lost.
		if (currentScreenWidth!=Screen.width || currentScreenHeight!= Screen.height)
		{
			currentScreenWidth = Screen.width;
			currentScreenHeight = Screen.height;

			NowCanvas.GetComponent<CanvasScaler>().referenceResolution=NowCanvas.GetComponent<RectTransform>().sizeDelta;
			texRender = new RenderTexture((int)PaintRect.GetComponent<RectTransform>().sizeDelta.x, (int)PaintRect.GetComponent<RectTransform>().sizeDelta.y, 24, RenderTextureFormat.ARGB32);
			Clear();
			GetRightPos();
		}
		if (!isdoing)
		{
			if (Input.GetMouseButton(0))
			{
				if (Input.touchCount == 1)
				{
					if (IsLastTwoFinger == false)
					{
						ZhunXin.SetActive(false);
						OnMouseMove(new Vector3((Input.mousePosition.x - PosLeapx) / scalex, (Input.mousePosition.y - PosLeapy) / scaley, 0));
					}
					else
					{
						startPosition = Vector3.zero;
					}
					IsLastTwoFinger = false;
				}
				else if (Input.touchCount == 2)
				{
					if(!OpenTowFingerMode)
						return ;
					// The first two-finger frame only resets the stroke; drawing and the ZhunXin
					// marker start from the second one.
					if (IsLastTwoFinger)
					{
						ZhunXin.SetActive(true);
						Vector2 localPos;
						if (RectTransformUtility.ScreenPointToLocalPointInRectangle(NowCanvas.transform as RectTransform, Input.mousePosition, NowCanvas.worldCamera, out localPos))
						{
							ZhunXin.GetComponent<RectTransform>().anchoredPosition = localPos;
						}
						OnMouseMove(new Vector3((Input.mousePosition.x - PosLeapx) / scalex, (Input.mousePosition.y - PosLeapy) / scaley, 0));
					}
					else
					{
						if (IsLastTwoFinger == false)
						{
							startPosition = Vector3.zero;
						}
					}
					IsLastTwoFinger = true;
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
				OnMouseUp();
				ZhunXin.SetActive(false);
			}
			// Reassigned every frame because the target can be replaced after a resize.
			PaintRect.texture = texRender;
		}

	}

	/// <summary>
	/// Assumes the rect is centred horizontally and sits at the bottom, so PosLeapy is always 0.
	/// Example: reference width 1920, rect width 1600, screen width 1920 gives PosLeapx = 160 /
	/// 1920 * 1920 = 160 and scalex = 0.833. A touch at x 1760 then maps to 1920, the texture's
	/// right edge after DrawBrush divides by Screen.width.
	/// </summary>
	void GetRightPos()
	{
		Vector2 referenceResolution = NowCanvas.GetComponent<CanvasScaler>().referenceResolution;
		Vector2 rectSize = PaintRect.GetComponent<RectTransform>().sizeDelta;
		Vector2 rectPos = rectSize/2 + new Vector2(( referenceResolution.x-rectSize.x)/2,0);
		scalex = rectSize.x / referenceResolution.x;
		scaley = rectSize.y / referenceResolution.y;
		PosLeapx = (rectPos.x - rectSize.x / 2) / referenceResolution.x * Screen.width;
		PosLeapy = (rectPos.y - rectSize.y / 2) / referenceResolution.y * Screen.height;
	}

	void OnMouseUp() {
		startPosition = Vector3.zero;
		if (isNeedCompletePercent)
		{
			StartCoroutine("DoCompletePercent");
		}
	}

	/// <summary>
	/// Stamps at the new point, then fills the gap with one stamp per whole unit of distance. From
	/// (10,10) to (13,14) the distance is 5, so stamps land at t = 0, 0.2, 0.4, 0.6 and 0.8.
	/// </summary>
	void OnMouseMove(Vector3 pos) {
		endPosition = pos;
		DrawBrush(texRender, (int)endPosition.x, (int)endPosition.y, brushTypeTexture, nowcolor, brushScale);
		if(startPosition.Equals(Vector3.zero))
		{
			startPosition = endPosition;
			return ;
		}
		float distance = Vector3.Distance(startPosition, endPosition);
		int steps = (int)distance ;
		if(distance>1)
		{
			for(int i = 0;i<steps;i++)
			{
				float deltax = endPosition.x - startPosition.x;
				float deltay = endPosition.y - startPosition.y;
				float inter = i/distance;
				DrawBrush(texRender, new Vector2(startPosition.x + deltax * inter, startPosition.y + deltay * inter), brushTypeTexture, nowcolor, brushScale);
			}
		}
		startPosition = endPosition;
	}

	/// <summary>
	/// White colour and depth; rubber also paints white, which scoring does not count.
	/// </summary>
	public void Clear(){
		Graphics.SetRenderTarget(texRender);
		GL.PushMatrix();
		GL.Clear(true, true, Color.white);
		GL.PopMatrix();
	}

	void DrawBrush(RenderTexture destTexture, Vector2 pos, Texture sourceTexture, Color color, float scale){
		DrawBrush(destTexture, (int)pos.x, (int)pos.y, sourceTexture, color, scale);
	}

	void DrawBrush(RenderTexture destTexture, int x, int y, Texture sourceTexture, Color color, float scale){
		DrawBrush(destTexture, new Rect(x, y, sourceTexture.width, sourceTexture.height), sourceTexture, color, scale);
	}

	/// <summary>
	/// Draws one quad centred on the rect's position, with size texture size times scale, in
	/// GL.LoadOrtho's 0..1 space. A 64x64 brush at scale 0.5 on (100,200) spans 84..116 by
	/// 184..216. The shader texture is always brushTypeTexture.
	/// </summary>
	void DrawBrush(RenderTexture destTexture, Rect destRect, Texture sourceTexture, Color color, float scale){
		float left = destRect.left - destRect.width * scale / 2;
		float right = destRect.left + destRect.width * scale / 2;
		float top = destRect.top - destRect.height * scale / 2;
		float bottom = destRect.top +  destRect.height * scale / 2;

		Graphics.SetRenderTarget(destTexture);
		GL.PushMatrix();
		GL.LoadOrtho();

		mat.SetTexture("_MainTex", brushTypeTexture);
		mat.SetColor("_Color",color);
		mat.SetPass(0);

		GL.Begin(GL.QUADS);

		GL.TexCoord2(0, 0);
		GL.Vertex3(left/Screen.width, top/Screen.height, 0);

		GL.TexCoord2(1, 0);
		GL.Vertex3(right/Screen.width, top/Screen.height, 0);

		GL.TexCoord2(1, 1);
		GL.Vertex3(right/Screen.width, bottom/Screen.height, 0);

		GL.TexCoord2(0, 1);
		GL.Vertex3(left/Screen.width, bottom/Screen.height, 0);

		GL.End();
		GL.PopMatrix();
	}
	/// <summary>
	/// Selected brush index, or -1 while the rubber is active or nothing is chosen yet.
	/// </summary>
	private int lastIndex = -1;
	/// <summary>
	/// A new index shifts its button by brushMoveWhenClick and moves the previous button back.
	/// Coming from -1, the rubber button moves by rubberMoveWhenClick instead.
	/// </summary>
	public void SetColor(int index)
	{
		if(lastIndex!=index)
		{
			nowcolor = brushColor[index];
			brushGameobject[index].GetComponent<RectTransform>().anchoredPosition += brushMoveWhenClick;
			if(lastIndex>-1)
			{
				brushGameobject[lastIndex].GetComponent<RectTransform>().anchoredPosition -= brushMoveWhenClick;
			}
			else
			{
				rubberGameobject.GetComponent<RectTransform>().anchoredPosition += rubberMoveWhenClick;			
			}
			lastIndex = index;

		}
	}
	/// <summary>
	/// Reverses the offsets SetColor applied, but only when a brush was selected, so repeated calls
	/// don't drift.
	/// </summary>
	public void rubber()
	{
		if(lastIndex!=-1)
		{
			rubberGameobject.GetComponent<RectTransform>().anchoredPosition -= rubberMoveWhenClick ;
			brushGameobject[lastIndex].GetComponent<RectTransform>().anchoredPosition -= brushMoveWhenClick;
		}
		lastIndex = -1;
		nowcolor = Color.white;
	}
	public void ChangeSize(float size)
	{
		brushScale = size;
	}
	public void ChangeFingerMode()
	{
		OpenTowFingerMode = !OpenTowFingerMode;
	}
	/// <summary>
	/// A score not above CompletePercent sends MessageDoWrong and returns early. A passing score
	/// resets to 0 before MessageDoRight is sent. The level index stops at levelcount - 1.
	/// </summary>
	public void Sure()
	{
		if(isdoing)
			return ;
		startPosition = Vector3.zero;
		endPosition = Vector3.zero;
		if (isNeedCompletePercent)
		{
			if (completeLevel > CompletePercent)
			{
				completeLevel = 0;
				if(wanchengdu)
					wanchengdu.text = "0%";
				SendMessage("MessageDoRight");
			}
			else
			{
				SendMessage("MessageDoWrong");
				return;
			}
		}
		else
		{
			SendMessage("MessageDoRight");
		}
		if(levelindex<levelcount-1)
			levelindex++;
	}

	public Text wanchengdu;
	public GameObject complete_btn;
	public float completeLevel = 0;
	/// <summary>
	/// Copies the target into painttu, destroying the previous copy, and waits a frame. It then
	/// scans the target's width and height, counting the template's transparent pixels and, among
	/// them, those with any channel below 0.5. 1850 of 2000 gives 92 by integer division, which
	/// beats the default 90 and shows complete_btn.
	/// </summary>
	public IEnumerator DoCompletePercent()
	{

		int NeedpointCount = 0;
		int rightPointCount = 0;

		PaintRect.texture = texRender;
		int width = texRender.width;
		int height = texRender.height;

		if (painttu != null)
			Destroy(painttu);
		painttu = new Texture2D(width,height,TextureFormat.ARGB32,false);
		RenderTexture.active = texRender;
		painttu.ReadPixels(new Rect(0,0,width,height),0,0 );
		painttu.Apply();
		yield return 5;
		for(int i = 0;i<width;i++)
		{
			for(int j = 0;j<height;j++)
			{
				if(yuantu[levelindex].GetPixel(i, j).a==0)
				{
					NeedpointCount++;

					Color c = painttu.GetPixel(i,j);
					if(c.r<0.5f||c.g<0.5f||c.b<0.5f)
					{
						rightPointCount++;
					}
				}
			}
		}
		completeLevel = rightPointCount * 100 / NeedpointCount ;
		if(wanchengdu)
			wanchengdu.text = completeLevel + "%";
		if(completeLevel > CompletePercent&& complete_btn)
		{
			complete_btn.SetActive(true);

		}

	}

	/// <summary>
	/// Templates for each level; their transparent pixels mark the area the player should paint.
	/// </summary>
	public Texture2D[] yuantu;
	public Texture2D painttu;
	/// <summary>
	/// Builds an image at the template's size. Transparent template pixels take the painted colour,
	/// all others keep the template, and the result is written to path as JPG.
	/// </summary>
	public IEnumerator DrawComplete(string path)
	{
		Texture2D hechengtu = new Texture2D(yuantu[levelindex].width,yuantu[levelindex].height,TextureFormat.ARGB32,false);
		int width = texRender.width;
		int height = texRender.height;
		painttu = new Texture2D(width,height,TextureFormat.ARGB32,false);
		RenderTexture.active = texRender;
		painttu.ReadPixels(new Rect(0,0,width,height),0,0 );
		painttu.Apply();
		yield return 5;
		for(int i = 0;i<width;i++)
		{
			for(int j = 0;j<height;j++)
			{
				if(yuantu[levelindex].GetPixel(i, j).a==0)
				{
					Color c ;
					c = painttu.GetPixel(i,j);
					hechengtu.SetPixel(i,j,c);
				}
				else
				{
					hechengtu.SetPixel(i,j,yuantu[levelindex].GetPixel(i, j));
				}
			}
		}
		hechengtu.Apply();
		yield return 10;
		byte[] bytes = hechengtu.EncodeToJPG();
		File.WriteAllBytes(path,bytes);
		yield return 10;
	}
}
