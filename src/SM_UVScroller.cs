/*
 * Scrolls a texture: each frame adds deltaTime times speed to running totals per axis and writes
 * them as the _MainTex offset of one material slot.
 */
using UnityEngine;

public class SM_UVScroller : MonoBehaviour {
	public int targetMaterialSlot;
	public float speedX;
	public float speedY = 0.5f;
	private float timeWentX;
	float timeWentY;

	void Start() {
		
	}
	
	void Update() {		
		timeWentY = timeWentY+Time.deltaTime*speedY;
		timeWentX = timeWentX+Time.deltaTime*speedX;
		GetComponent<Renderer>().materials[targetMaterialSlot].SetTextureOffset("_MainTex", new Vector2(timeWentX, timeWentY));

	}
	
}
