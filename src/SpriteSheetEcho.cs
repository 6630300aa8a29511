/*
 * Steps a sprite-sheet animation by writing the current column and row into the material's _echoUV
 * vector every frameRate seconds. The grid has res / cellWidth cells per side, 512 / 64 = 8 by
 * default. Frames run along a row from column 0 to 7, then move down one row index, and wrap from
 * row 0 back to row 7.
 */
using UnityEngine;

[System.Serializable]
public class SpriteSheetEcho : MonoBehaviour
{
	public bool playRightAway = true;
	
	public bool lookAtCam;
	
	public float res = 512;
	public float cellWidth = 64;

	public float cellHeight = 64;

	public float frameRate = 0.04f;
	
	float dimX;
	float dimY;
	float cellW;
	float cellH;
	float cellsX;
	
	Vector2 offset;

	Material mat;
	
	Transform tf;
	
	public void Awake () 
	{
		tf = transform;
		
		mat = renderer.material;
		
		 dimX = renderer.material.mainTexture.width;
		 dimY = renderer.material.mainTexture.height;
		
		 cellW = 1;
		 cellH = 1;
		
		cellsX = res / cellWidth;
		
		// This starts past the last column, so the first NextFrame wraps: (8, 7) becomes column 0,
		// row 6.
		offset.x = cellsX;
		offset.y = cellsX -1;
		
		mat.SetVector ("_echoUV",  new Vector4(offset.x, offset.y, 0, 0));
		
		if(playRightAway)
			StartAni();
		else
			enabled = false;
	}
	
	public void StartAni ()
	{
		// The IsInvoking check keeps repeated StartAni calls from stacking frame timers.
		if(!IsInvoking("NextFrame"))
		{
			InvokeRepeating("NextFrame", 0.001f, frameRate);

			enabled = true;
		}
	}
	
	public void StopAni ()
	{
		// With no name, CancelInvoke stops every invoke on this component.
		CancelInvoke();
		
		enabled = false;
	}
	
	public void NextFrame ()
	{
		if(lookAtCam)
		tf.LookAt(GameObject.Find("MainCamera").transform);
		
		
		offset.x += cellW;
		
		// With 8 cells, the step after column 7 goes to column 0 one row lower, and a row below 0
		// wraps back to row 7.
		if(offset.x > cellsX -1)
		{
			offset.x = 0;
			offset.y -= cellH;
		}
		
		if(offset.y < 0)
			offset.y = cellsX -1;
		
		
		mat.SetVector ("_echoUV",  new Vector4(offset.x, offset.y, 0, 0));
	}
}
