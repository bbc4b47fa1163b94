/*
 * Turns on the camera's depth texture, then blits each rendered frame through the assigned
 * material.
 */
using UnityEngine;

[ExecuteInEditMode]
public class DepthNormals : MonoBehaviour {
	public Material material;
	
	void Start() {
		Camera cam = GetComponent<Camera>();
		cam.depthTextureMode |= DepthTextureMode.Depth;
	}
	
	void OnRenderImage(RenderTexture src, RenderTexture dest) {
		Graphics.Blit(src, dest, material);
	}
}
