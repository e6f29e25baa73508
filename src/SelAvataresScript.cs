using UnityEngine;

public class SelAvataresScript : MonoBehaviour {

	/// <summary>
	/// Called by the AvatarSelectScript just clicked: unselects every other avatar and saves the choice.
	/// </summary>
	public void notifySelection(GameObject obj) {
		Debug.Log ("avatar selecionado: " + obj.name);
		for (int i = 0; i < transform.childCount; i++) {
			if (transform.GetChild(i).gameObject != obj) {
				transform.GetChild(i).GetComponent<AvatarSelectScript>().setSelected(false);
			}
		}
		SaveManager.getInstance().setAvatar(getAvatarImgName());
	}

	/// <summary>
	/// The selected avatar's sprite name plus ".png" (the name AvatarUpdaterScript matches); the first avatar's when none
	/// is selected.
	/// </summary>
	public string getAvatarImgName() {
		Transform avatar = transform.GetChild(0);
		for (int i = 0; i < transform.childCount; i++) {
			if (transform.GetChild(i).GetComponent<AvatarSelectScript>().isSelected) {
				avatar = transform.GetChild(i);
			}
		}
		return avatar.GetComponent<SpriteRenderer>().sprite.name + ".png";
	}
}
