using UnityEngine;
using System.IO;

public class AvatarUpdaterScript : MonoBehaviour {

	public string[] names;
	public Sprite[] avatars;
	private Sprite profilePicCropped;

	// Use this for initialization
	void Start () {
		// names[i] pairs with avatars[i], and the saved avatar is matched by sprite name plus
		// ".png", e.g. sprite "cat" matches "cat.png".
		names = new string[avatars.Length];
		for (var i = 0; i < avatars.Length; i++) {
			names[i] = avatars[i].name + ".png";
		}
		updateAvatarPic();
	}

	public void updateAvatarPic() {
		string avatar = SaveManager.getInstance().getAvatar();

		// aumenta a imagem e ajusta a posição para o avatar inicial (caso seja o caso)
		gameObject.transform.localPosition = new Vector3(-6.4f, 0.03f, 0f);
		gameObject.transform.localScale = new Vector3(1, 1, 1);

		// muda o avatar para o primeiro da lista de sprites (caso de bug em que pode fazer a troca, mas o save não registre)
		gameObject.GetComponent<SpriteRenderer>().sprite = avatars[0];

		Debug.Log("Loading avatar named '" + avatar + "'");

		// The profile picture is read from disk on first use and cached for later calls.
		if ("facebook".Equals(avatar)) {
			if (profilePicCropped == null) {
			
				Debug.Log("Loading avatar from " + SaveManager.getInstance().localAvatarPath);

				var bytes = File.ReadAllBytes(SaveManager.getInstance().localAvatarPath);

				// LoadImage resizes this 2x2 texture to the file's real size.
				Texture2D texture = new Texture2D(2, 2);
				texture.LoadImage(bytes);
				
				// Covers the whole texture, with the pivot at the bottom-left corner.
				profilePicCropped = Sprite.Create(texture, new Rect(new Vector2(0,0), new Vector2(texture.width, texture.height)), new Vector2(0,0));
			}
			
			// normaliza as proporções da imagem carregada do face
			gameObject.transform.localPosition = new Vector3(-9.6f, -3.2f, 0f);
			gameObject.transform.localScale = new Vector3(3.3f, 3.3f, 3.3f);
			
			gameObject.GetComponent<SpriteRenderer>().sprite = profilePicCropped;

		} else {
			for (int i = 0; i < names.Length; i++) {
				if (names[i] == avatar) {
					gameObject.GetComponent<SpriteRenderer>().sprite = avatars[i];
					// Stops at the first match; if nothing matches, the first avatar set above
					// stays.
					i = names.Length + 1;
				}
			}
		}

	}

	// Update is called once per frame
	void Update () {
	}

}
