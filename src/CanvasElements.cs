/*
 * Holds the match HUD objects for both sides, looked up by key in a prefab dictionary, and
 * refreshes them. changeAllNumbers writes health and mithril counts into their Text components,
 * and renderHeroes loads each side's hero avatar sprite from Resources for the hero found by deck
 * id. A missing key leaves its field null, so the matching call needs every key present.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

class CanvasElements : MonoBehaviour{
	private GameObject myHealth;
	private GameObject myMithril;
	private GameObject myHeroAvatar;

	private GameObject enemyHealth;
	private GameObject enemyMithril;
	private GameObject enemyHeroAvatar;

	public CanvasElements(Dictionary<string, GameObject> prefabs){
		myHealth = prefabs.ContainsKey("myHealth") ? prefabs["myHealth"] : null;
		myMithril = prefabs.ContainsKey("myMithril") ? prefabs["myMithril"] : null;
		myHeroAvatar = prefabs.ContainsKey("myHeroAvatar") ? prefabs["myHeroAvatar"] : null;

		enemyHealth = prefabs.ContainsKey("enemyHealth") ? prefabs["enemyHealth"] : null;
		enemyMithril = prefabs.ContainsKey("enemyMithril") ? prefabs["enemyMithril"] : null;
		enemyHeroAvatar = prefabs.ContainsKey("enemyHeroAvatar") ? prefabs["enemyHeroAvatar"] : null;
	}

	/// <summary>
	/// The parameters shadow the fields of the same names, so this. selects the GameObjects while
	/// the bare names are the numbers; for example, myHealth 30 shows the text "30".
	/// </summary>
	public void changeAllNumbers(int myHealth, int myMithril, int enemyHealth, int enemyMithril){
		this.myHealth.GetComponent<Text>().text = Convert.ToString(myHealth);
		this.myMithril.GetComponent<Text>().text = Convert.ToString(myMithril);
		this.enemyHealth.GetComponent<Text>().text = Convert.ToString(enemyHealth);
		this.enemyMithril.GetComponent<Text>().text = Convert.ToString(enemyMithril);
	}

	public void renderHeroes(Guid myDeckId, Guid enemyDeckId){
		string avatarNameMy = ClientMetadata.getHeroByDeckId(myDeckId).getAvatar();
		// A null or empty avatar name gives a null path rather than the bare folder path.
		string myPath = String.IsNullOrEmpty(avatarNameMy) ? null : string.Format("Images/CardAvatars/{0}", avatarNameMy);
		myHeroAvatar.GetComponent<Image>().sprite = Resources.Load<Sprite>(myPath);

		string avatarNameEnemy = ClientMetadata.getHeroByDeckId(enemyDeckId).getAvatar();
		string enemyPath = String.IsNullOrEmpty(avatarNameEnemy) ? null : string.Format("Images/CardAvatars/{0}", avatarNameEnemy);
		enemyHeroAvatar.GetComponent<Image>().sprite = Resources.Load<Sprite>(enemyPath);
	}
}
