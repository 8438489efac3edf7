using UnityEngine;

/// <summary>
/// The effect also renders in edit mode, so mat must be assigned or the editor throws.
/// </summary>
[ExecuteInEditMode] //allows effect to work inside editor
public class cameraToRed : MonoBehaviour {

	public Material mat;
	public float intensity;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnRenderImage(RenderTexture source,RenderTexture destination)
	{
		mat.SetFloat ("_Intensity", intensity);
		// Blits the whole frame through mat every render; destination receives the filtered image.
		Graphics.Blit (source, destination, mat);
	}
}
