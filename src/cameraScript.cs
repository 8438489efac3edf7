using UnityEngine;
/// <summary>
/// Runs in edit mode too, so the effect shows in the Scene view without playing.
/// </summary>
[ExecuteInEditMode]
public class cameraScript : MonoBehaviour {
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
		// The shader must expose _Intensity, or the set has no effect.
		mat.SetFloat ("_Intensity", intensity);
		Graphics.Blit (source, destination, mat);
	}
}
