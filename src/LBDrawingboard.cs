/*
 * Turns an object with a non-convex MeshCollider into a paint surface whose strokes land in a
 * render texture shown by its own renderer. Awake builds that texture, a blank texture, the brush
 * material and a grid of fill flags, so drawing is only valid after Awake. DrawPoint casts a ray,
 * reads the hit UV, limits it to a circle or rectangle and stamps the brush there, or nine times
 * when seamless. It also marks the UV tile it hit. IsFinishDraw reads the share of marked tiles,
 * and Clear resets both the pixels and the flags.
 */
using UnityEngine;

public class LBDrawingboard : MonoBehaviour
{
	protected RenderTexture mRenderTexture;
	protected Texture mNoneTexture;
	protected Material mPaintMat;

	//区域填充标记
	protected bool[] mFillSign;
	/// <summary>
	/// UV width and height of one fill tile, 1/FillTileNum on each axis; FillTileNum 10 gives 0.1.
	/// </summary>
	protected Vector2 mTileLocationSize = new Vector2(0, 0);
	/// <summary>
	/// Distinct tiles hit since the last Clear; it rises only on a tile's first hit, so it never
	/// exceeds mFillSign.Length.
	/// </summary>
	protected int mCurFillCount;

	public bool IsCircleLimit;
	public float CircleLimitRadius = 1f;
	public Vector2 LimitRange = new Vector2(0.9f, 0.9f);
	public Texture PaintBrush;
	/// <summary>
	/// Used two ways: as the pixel spacing between stamps in the segment RenderToTexture, and as
	/// the number of steps DrawLine splits a screen stroke into.
	/// </summary>
	public int Linegap = 8;	
	public int TextureWith = 256;						//画板长度
	public int TextureHeigth = 256;						//画板宽度
	public int FillTileNum = 10;				 		//边上方块个数
	public bool IsSeamless;		
	public string PaintShader = "LBShader/Draw Texture";
	public Color ClearColor = new Color(1,1,1,0);

	void Awake()
	{
		// The blank texture must exist before Start calls Clear, which draws with it, and the
		// flags must exist before any DrawPoint indexes them.
		CreateNoneTexture();
		CreateBoard();
		CreateFilledSign();
		SetPaintBrushShader(PaintShader);
	}

	void Start()
	{
		Clear();
	}

	void OnDestroy()
	{
		// Frees the GPU memory first, then destroys the texture object itself.
		mRenderTexture.Release();
		Object.Destroy(mRenderTexture);
		mNoneTexture = null;
		mRenderTexture = null;
	}

	protected void CreateFilledSign()
	{
		// Holds FillTileNum squared flags, stored row by row as y * FillTileNum + x, which is how
		// DrawPoint indexes them.
		mFillSign = new bool[FillTileNum * FillTileNum];
		for (int i = 0; i < mFillSign.Length; ++i)
		{
			mFillSign[i] = false;
		}

		mTileLocationSize = new Vector2(1.0f / FillTileNum, 1.0f / FillTileNum);
	}

	protected void CreateNoneTexture()
	{
		mNoneTexture = Resources.Load<Texture>("Textures/none_texture");
		// Paints with the blank texture when no brush is assigned.
		if(PaintBrush == null)
			PaintBrush = mNoneTexture;
	}

	protected void CreateBoard()
	{
		mRenderTexture = new RenderTexture(TextureWith, TextureHeigth, 16, RenderTextureFormat.ARGB32);
		mRenderTexture.Create();
		// Renderer.material gives this object its own material instance, so other objects sharing
		// the material keep their texture.
		GetComponent<Renderer>().material.mainTexture = mRenderTexture;
	}

	protected void ClearTexture(RenderTexture rtt, Color color)
	{
		// Saves the active target so rendering elsewhere sees it unchanged afterwards.
		RenderTexture preRT = RenderTexture.active;
		RenderTexture.active = rtt;

		GL.PushMatrix ();
		GL.LoadPixelMatrix (0, rtt.width, rtt.width, 0);
		// A throwaway material using the CoverDest shader, tinted with the clear colour, draws the
		// blank texture over the board and is then destroyed.
		Material tempMat = new Material (Shader.Find ("LBShader/CoverDest"));
		tempMat.color = color;
		Graphics.DrawTexture (new Rect (0, 0, rtt.width, rtt.width), mNoneTexture, tempMat);
		GL.PopMatrix ();
		Object.Destroy(tempMat);

		RenderTexture.active = preRT;
	}

	protected void RenderToTexture(RenderTexture dest, Texture src, Vector2 posInPixel, Color color, Vector2 scale)
	{
		//计算贴图显示大小
		Vector2 size;
		// Pixel size is scale times the brush size; a 64-pixel brush at scale 0.5 covers 32
		// pixels, centred on posInPixel.
		size.x = scale.x * src.width;
		size.y = scale.y * src.height;	

		//开启新的Active Render Texture
		RenderTexture preRT = RenderTexture.active;	
		// The brush colour lives on the shared mPaintMat, so each call sets it again before
		// drawing.
		mPaintMat.color = color;
		RenderTexture.active = dest;			

		//进行渲染
		GL.PushMatrix ();
		// Puts pixel (0,0) at the top-left with y growing downward, which is why callers flip the
		// UV y.
		GL.LoadPixelMatrix (0, dest.width, dest.height, 0);
		Graphics.DrawTexture (new Rect (posInPixel.x - size.x / 2, 
			posInPixel.y - size.y / 2, size.x, size.y), src, mPaintMat);			
		GL.PopMatrix ();			

		//恢复原来的Active Render Texture
		RenderTexture.active = preRT;	
	}

	protected void RenderToTexture(RenderTexture dest, Texture src, Vector2 posInPixelStart, Vector2 posInPixelEnd, Color color, Vector2 scale)
	{
		//计算贴图点的数量
		float v12Distance = (posInPixelEnd - posInPixelStart).magnitude;
		Vector2 v12Dir = (posInPixelEnd - posInPixelStart).normalized;

		//计算贴图显示大小
		Vector2 size;
		size.x = scale.x * src.width;
		size.y = scale.y * src.height;

		//开启新的Active Render Texture
		RenderTexture preRT = RenderTexture.active;
		mPaintMat.color = color;
		RenderTexture.active = dest;			

		//进行渲染
		GL.PushMatrix ();
		GL.LoadPixelMatrix(0, dest.width, dest.height, 0);

		// Stamps every Linegap pixels from the start. A distance of 20 with a gap of 8 stamps at
		// 0, 8 and 16, so the end is stamped only when the distance is a multiple of the gap. A
		// zero-length segment gets one stamp at the start.
		float travelled = 0.0f;
		while(travelled <= v12Distance)
		{
			Vector2 stampPos = posInPixelStart + v12Dir * travelled;
			Graphics.DrawTexture (new Rect (stampPos.x - size.x / 2,
				stampPos.y - size.y / 2, size.x, size.y), src, mPaintMat);		
			travelled += Linegap;
		}
		GL.PopMatrix ();		

		//恢复原来的Active Render Texture
		RenderTexture.active = preRT;
	}

	public void SetPaintBrushShader(string name)
	{
		mPaintMat = new Material(Shader.Find(name));
	}

	public void DrawLine(Vector3 screenStartPos, Vector3 screenEndPos, Color color, Vector2 scale)
	{
		// Splits the stroke into Linegap equal screen steps and paints Linegap + 1 points, ends
		// included; with Linegap 8 that is 9 points, spaced further apart on longer strokes.
		Vector3 step = (screenEndPos - screenStartPos) / Linegap;
		Vector3 v = screenStartPos;
		for(int i=0; i<=Linegap; ++i)
		{
			DrawPoint(v, color, scale);
			v += step;
		}
	}

	public bool DrawPoint(Vector3 screenPos, Color color, Vector2 scale)
	{
		Vector3 v = screenPos;
		// Builds a ray from the main camera through the screen point, taken at the near clip
		// plane.
		v.z = Camera.main.nearClipPlane;
		Ray ray = new Ray(Camera.main.transform.position, 
			(Camera.main.ScreenToWorldPoint(v) - Camera.main.transform.position).normalized);

		return DrawPoint(ray, color, scale);
	}

	public bool DrawPoint(Ray ray, Color color, Vector2 scale)
	{
		bool ret = false;
		// RaycastAll lets colliders in front be passed through. Only hits on this object's
		// non-convex MeshCollider count, since textureCoord needs one. The result is true if any
		// such hit exists, and each one paints.
		RaycastHit[] allResults = Physics.RaycastAll(ray);
		for(int i=0; i<allResults.Length; ++i)
		{
			MeshCollider mc = allResults[i].collider as MeshCollider;
			if(mc != null && mc.gameObject == gameObject && !mc.convex)
			{
				ret = true;
				Vector2 points = allResults[i].textureCoord;

				//计算出贴图位置
				if(IsCircleLimit)
				{	
					//圆形限制
					Vector2 v = points - new Vector2(0.5f, 0.5f);
					// Pulls the UV back onto a circle around the centre: with radius 0.4, UV (1,
					// 0.5) becomes (0.9, 0.5).
					if(v.magnitude > CircleLimitRadius)
					{
						v.Normalize();
						v = v * CircleLimitRadius;
						points = v + new Vector2(0.5f, 0.5f);
					}
				}
				else
				{
					//限制范围
					Vector2 limitStart = new Vector2((1.0f - LimitRange.x) / 2.0f, (1.0f - LimitRange.y) / 2.0f);
					// LimitRange 0.9 gives limitStart 0.05, so x is clamped to [0.06, 0.94].
					points.x = Mathf.Clamp(points.x, limitStart.x + 0.01f, 0.99f - limitStart.x);
					points.y = Mathf.Clamp(points.y, limitStart.y + 0.01f, 0.99f - limitStart.y);
				}

				//绘制贴图
				if(IsSeamless)
				{
					//绘制大图（3x3）对应的（1.0，1.0）区域，显示出正确位置
					Vector2 startpoints = new Vector2(points.x * TextureWith - TextureWith, 
						(1.0f - points.y) * TextureHeigth - TextureHeigth);
					for(int x=0; x<3; ++x)
					{
						for(int y=0; y<3; ++y)
						{
							RenderToTexture(mRenderTexture, PaintBrush, startpoints 
								+ new Vector2(TextureWith * x, TextureHeigth * y), color, scale);
						}
					}
				}
				else
				{
					RenderToTexture(mRenderTexture, PaintBrush, new Vector2(points.x * TextureWith, 
						(1.0f - points.y) * TextureHeigth), color, scale);			
				}

				//累计填充占比
				int offsetX = Mathf.Clamp((int)(points.x / mTileLocationSize.x), 0, FillTileNum - 1);
				int offsetY = Mathf.Clamp((int)(points.y / mTileLocationSize.y), 0, FillTileNum - 1);
				int offset = offsetY * FillTileNum + offsetX;
				if(!mFillSign[offset])
				{
					mFillSign[offset] = true;
					++mCurFillCount;
				}
			}
		}

		return ret;
	}

	public bool IsFinishDraw(float passingRate)
	{
		// 60 of 100 tiles touched passes a rate of 0.6.
		return (float)mCurFillCount / mFillSign.Length >= passingRate;
	}

	public void Clear()
	{
		//清除画板的填充
		if (mRenderTexture)
		{
			ClearTexture(mRenderTexture, ClearColor);
		}

		//清除区域填充
		if(mFillSign != null)
		{
			for(int i=0; i<mFillSign.Length; ++i)
			{
				mFillSign[i] = false;
			}
		}
		mCurFillCount = 0;
	}
}
