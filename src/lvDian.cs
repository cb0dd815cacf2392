/*
 * A stage marker on the map. Start picks one of three looks by comparing thisID with
 * Global.LevelNow and Global.LevelUnlock: current, played with its stars from Global.stars, or
 * locked with the button off. It then adds shadowed copies of the number labels. Onclick ignores
 * clicks while Global.isUI is set, opens NomoreCampsTit when no lives are left, and otherwise
 * makes this the current stage and opens ChooseArmyTit for it.
 */
using UnityEngine;

public class lvDian : MonoBehaviour {
	public GameObject unlock;
	public GameObject now;
	public GameObject locked;
	public GameObject neweff;
	public int thisID;
	public tk2dTextMesh shuzi1;
	public tk2dTextMesh shuzi2;
	private tk2dButton tk2dbutton;
	private GameObject chooseArmyTitPrefab;
	private void Start () {
		chooseArmyTitPrefab=Resources.Load<GameObject>("UI/ChooseArmyTit");
		tk2dbutton=this.GetComponent<tk2dButton>();
		tk2dSprite unlockSprite=unlock.GetComponent<tk2dSprite>();
		// This is the newest unlocked stage when it is also the selected one. If it is the newest
		// but not the selected one, the last else branch gives it the same look.
		if(Global.LevelNow==this.thisID&&thisID==Global.LevelUnlock)
		{
			now.SetActive(true);
			unlock.SetActive(false);
			locked.SetActive(false);
			shuzi1.text=thisID.ToString();
			shuzi2.text=thisID.ToString();
		}
		else
		{
			if(thisID>Global.LevelUnlock)
			{
				now.SetActive(false);
				unlock.SetActive(false);
				locked.SetActive(true);
				// The button is disabled, so a locked stage opens nothing.
				tk2dbutton.enabled=false;
			}
			else if(thisID<Global.LevelUnlock)
			{
				now.SetActive(false);
				unlock.SetActive(true);
				locked.SetActive(false);
				shuzi1.text=thisID.ToString();
				shuzi2.text=thisID.ToString();
				tk2dSprite innerSprite=unlock.transform.FindChild("Sprite").GetComponent<tk2dSprite>();
				innerSprite.color=new Color32(227,183,00,255);
				shuzi2.scale=new Vector3(0.26f,0.26f,1f);
				
				// Global.stars must hold "star" plus thisID. The values "3", "2" and "1" place
				// that many mapStar copies at fixed offsets, and any other value, such as "0",
				// shows none.
				if(Global.stars["star"+thisID]=="3")
				{
					GameObject star=(GameObject)Instantiate(Resources.Load("UI/mapStar"));
					star.transform.parent=unlock.transform;
					star.transform.localPosition=new Vector3(-0.358f,-0.256f,-0.02f);
					GameObject star1=(GameObject)Instantiate(Resources.Load("UI/mapStar"));
					star1.transform.parent=unlock.transform;
					star1.transform.localPosition=new Vector3(-0.208f,-0.339f,-0.02f);
					GameObject star2=(GameObject)Instantiate(Resources.Load("UI/mapStar"));
					star2.transform.parent=unlock.transform;
					star2.transform.localPosition=new Vector3(-0.039f,-0.402f,-0.02f);
				}
				if(Global.stars["star"+thisID]=="2")
				{
					GameObject star=(GameObject)Instantiate(Resources.Load("UI/mapStar"));
					star.transform.parent=unlock.transform;
					star.transform.localPosition=new Vector3(-0.358f,-0.256f,-0.02f);
					GameObject star1=(GameObject)Instantiate(Resources.Load("UI/mapStar"));
					star1.transform.parent=unlock.transform;
					star1.transform.localPosition=new Vector3(-0.208f,-0.339f,-0.02f);
				}
				if(Global.stars["star"+thisID]=="1")
				{
					GameObject star=(GameObject)Instantiate(Resources.Load("UI/mapStar"));
					star.transform.parent=unlock.transform;
					star.transform.localPosition=new Vector3(-0.358f,-0.256f,-0.02f);
				}
			}
			else if(thisID==Global.LevelUnlock)
			{
				now.SetActive(true);
				unlock.SetActive(false);
				locked.SetActive(false);
				shuzi1.text=thisID.ToString();
				shuzi2.text=thisID.ToString();
			}
		}
		// The selected stage can be any unlocked one, so this runs after the look is chosen and
		// enlarges its label over it.
		if(thisID==Global.LevelNow)
		{
			gohere();
			shuzi1.scale=new Vector3(0.32f,0.32f,1f);
			shuzi1.transform.localPosition=new Vector3(0.03645611f,-0.2649765f,-0.2000021f);
			tk2dSprite nowSprite=now.GetComponent<tk2dSprite>();
			nowSprite.color=new Color32(255,192,91,255);

		}
		shuzi2.color=Color.yellow;
		// Each label gets a dark or orange copy as its child, slightly offset, drawn as its
		// shadow. A locked stage's labels keep the prefab's text.
		GameObject boda=GameObject.Instantiate(shuzi1.gameObject) as GameObject;
		boda.transform.parent=shuzi1.transform;
		boda.transform.localPosition=new Vector3(0.038f,-0.037f,0.02f);
		boda.GetComponent<tk2dTextMesh>().color=new Color32(24,24,24,255);
		GameObject boda2=GameObject.Instantiate(shuzi2.gameObject) as GameObject;
		boda2.transform.parent=shuzi2.transform;
		boda2.transform.localPosition=new Vector3(0.02433872f,-0.02264214f,0.09999927f);
		boda2.GetComponent<tk2dTextMesh>().color=new Color32(249,119,00,255);
	}

	private void gohere()
	{
		neweff.transform.parent=this.transform;
		neweff.transform.localPosition=new Vector3(0,0,2.68f);
	}
	
	private void Onclick()
	{
		if(!Global.isUI)
		{
			// Lives are kept as a count that is read back as a string, and zero or fewer blocks
			// play.
			if(int.Parse(Global.GetItems10(ItemsEnum.Life))<=0)
			{
				Instantiate(Resources.Load<GameObject>("UI/NomoreCampsTit"));
			}
			else
			{
				NGUITools.PlaySound(Global.ADO_Click);
				gohere();
				Global.LevelNow=this.thisID;
				GameObject boda=(GameObject)Instantiate(chooseArmyTitPrefab);
				ChooseArmyTit chooseArmyTit=boda.GetComponent<ChooseArmyTit>();
				chooseArmyTit.stageID=Global.LevelNow;
			}
		}
	}
}
