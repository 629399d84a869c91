/*
 * Scrolls the mesh's main texture upward every frame at speed texture units per second of scaled
 * time.
 */
using UnityEngine;

public class BgScroll : MonoBehaviour {
	[SerializeField]
	public float speed = 0.3f;
	public Material left;
	public Material right;

	MeshRenderer mesh_render;

	void Awake()
	{
		mesh_render = GetComponent<MeshRenderer>();
	}
	void Update()
	{
		Scroll();
	}

	void Scroll()
	{
		// sharedMaterial is edited, so every renderer using this material scrolls together.
		Vector2 offset = mesh_render.sharedMaterial.GetTextureOffset("_MainTex");
		offset.y += Time.deltaTime * speed;
		mesh_render.sharedMaterial.SetTextureOffset("_MainTex", offset);
	}
}
