/*
 * Holds one chosen character's slot: the character, its gailv weight, and the sprites
 * ChooseSlotContainer sizes and places. init sets the icon to "Gem_" plus the character name.
 */
using UnityEngine;

public class SelectedSlot : MonoBehaviour {
	public Chacter chacter;
	public UISprite mico;
	public UISprite tiao;
	public int gailv;
	public UISprite mainSpire;
	void Start () {
	
	}
	public void init(Chacter ctor,int g)
	{
		chacter=ctor;
		gailv=g;
		mico.spriteName="Gem_"+chacter.ToString();
	}
}
