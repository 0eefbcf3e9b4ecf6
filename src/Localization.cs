/*
 * Swaps the sprites of seven scene renderers for one of four language sets. Start picks the set
 * once from the device's system language. Each language has its own group of seven Sprite fields
 * set in the Inspector, and Start copies one group onto the renderers. Any language not matched
 * gets the English group.
 */
using UnityEngine;

public class Localization : MonoBehaviour {

	/// <summary>
	/// Start writes to every one of these renderers, so each must be assigned.
	/// </summary>
	public SpriteRenderer speedBag;
	public SpriteRenderer restoreButton;
	public SpriteRenderer moreCoinButton;
	public SpriteRenderer buyButton;
	public SpriteRenderer easyButton;
	public SpriteRenderer mediumButton;
	public SpriteRenderer expertButton;

	/// <summary>
	/// The English set is the fallback for every unmatched language. Each of the four sets must
	/// pair field for field with the renderers above.
	/// </summary>
	public Sprite En_speedBag;
	public Sprite En_restoreButton;
	public Sprite En_moreCoinButton;
	public Sprite En_buyButton;
	public Sprite En_easyButton;
	public Sprite En_mediumButton;
	public Sprite En_expertButton;
	
	public Sprite Ja_speedBag;
	public Sprite Ja_restoreButton;
	public Sprite Ja_moreCoinButton;
	public Sprite Ja_buyButton;
	public Sprite Ja_easyButton;
	public Sprite Ja_mediumButton;
	public Sprite Ja_expertButton;

	public Sprite Ch_speedBag;
	public Sprite Ch_restoreButton;
	public Sprite Ch_moreCoinButton;
	public Sprite Ch_buyButton;
	public Sprite Ch_easyButton;
	public Sprite Ch_mediumButton;
	public Sprite Ch_expertButton;

	public Sprite Fr_speedBag;
	public Sprite Fr_restoreButton;
	public Sprite Fr_moreCoinButton;
	public Sprite Fr_buyButton;
	public Sprite Fr_easyButton;
	public Sprite Fr_mediumButton;
	public Sprite Fr_expertButton;
	
	void Start () {
		
		// This is the enum name as text, so SystemLanguage.French becomes "French". The branches
		// below compare that text, using the non-short-circuit | operator, which gives the same
		// result as ||.
		string deviceLanguage = Application.systemLanguage.ToString();
		print("Device language is " + deviceLanguage);

		//在日本
		if (deviceLanguage == "Japanese" | deviceLanguage == "JP") {
			print ("Japan");
			speedBag.sprite = Ja_speedBag;
			restoreButton.sprite = Ja_restoreButton;
			moreCoinButton.sprite = Ja_moreCoinButton;
			buyButton.sprite = Ja_buyButton;
			easyButton.sprite = Ja_easyButton;
			mediumButton.sprite = Ja_mediumButton;
			expertButton.sprite = Ja_expertButton;
		}
		//在中國
		else if (deviceLanguage == "Chinese" | deviceLanguage == "SC" | deviceLanguage == "TraditionalChinese" | deviceLanguage == "TC") {
			print ("chinese");
			speedBag.sprite = Ch_speedBag;
			restoreButton.sprite = Ch_restoreButton;
			moreCoinButton.sprite = Ch_moreCoinButton;
			buyButton.sprite = Ch_buyButton;
			easyButton.sprite = Ch_easyButton;
			mediumButton.sprite = Ch_mediumButton;
			expertButton.sprite = Ch_expertButton;
		}
		//在法國
		else if (deviceLanguage == "French") {
			print ("French");
			speedBag.sprite = Fr_speedBag;
			restoreButton.sprite = Fr_restoreButton;
			moreCoinButton.sprite = Fr_moreCoinButton;
			buyButton.sprite = Fr_buyButton;
			easyButton.sprite = Fr_easyButton;
			mediumButton.sprite = Fr_mediumButton;
			expertButton.sprite = Fr_expertButton;
		}
		//其他的國家(英語)
		else {
			// This branch is reached for any language not listed above, such as German.
			print ("English");
			speedBag.sprite = En_speedBag;
			restoreButton.sprite = En_restoreButton;
			moreCoinButton.sprite = En_moreCoinButton;
			buyButton.sprite = En_buyButton;
			easyButton.sprite = En_easyButton;
			mediumButton.sprite = En_mediumButton;
			expertButton.sprite = En_expertButton;
		}


	}

	void Update () {
	
	}
}
