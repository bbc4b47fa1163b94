/*
 * Enables the camera's depth-and-normals texture, then blits each rendered frame through the
 * serialized material; the OR keeps any texture modes already set on the camera.
 */
using UnityEngine;

[ExecuteInEditMode]
public class OutlinesPostprocessed : MonoBehaviour
{
    [SerializeField]
    Material postprocessMaterial;

	Camera cam;

	void Start() {
		cam = GetComponent<Camera>();
		cam.depthTextureMode |= DepthTextureMode.DepthNormals;
	}

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination, postprocessMaterial);
    }
}
