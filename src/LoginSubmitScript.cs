/*
 * Logs in to the game server with the account SaveManager holds, then loads a scene or shows an
 * error. doStoredLogin starts the loginWEB coroutine. It builds a game-login.php query from the
 * Facebook id or from the stored login and pass5, and waits for the response. Then it picks the
 * scene by primeiroAcesso, or shows errorObj with message 28 or 29 written into it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LoginSubmitScript : MonoBehaviour {

	public GameObject errorObj;

	/// <summary>
	/// Logs in with the stored account; a first access (right after a registration) goes to the tutorial.
	/// </summary>
	public void doStoredLogin(bool primeiroAcesso) {
		Debug.Log ("login armazenado");
		StartCoroutine (loginWEB (primeiroAcesso));
	}

	IEnumerator loginWEB(bool primeiroAcesso)
	{
		string url = SaveManager.getInstance().getUrlBase() + "game-login.php?";

		if (SaveManager.getInstance().isFacebookAcc()) {
			url = url + "fbid=" + SaveManager.getInstance().getFBID();
		} else {
			url = url + "username=" + WWW.EscapeURL(SaveManager.getInstance().getLogin()) + "&password=" + WWW.EscapeURL(SaveManager.getInstance().getPass5());
		}
		// Only the part before '?' is logged, so the credentials in the query stay out of the log.
		Debug.Log ("URL " + url.Split('?')[0]);

		WWW jsonWWW = new WWW(url);

		yield return jsonWWW;

		// A transport error gives message 28. Otherwise any body containing "sucesso!" counts as
		// success, and any other body gives message 29.
		if (jsonWWW.error != null)
		{
			Debug.Log ("Erro! " + jsonWWW.error);
			errorObj.GetComponent<RecursiveTextUpdaterScript>().setTextCode(28);
			errorObj.SetActive(true);
		}
		else if (jsonWWW.text.Contains("sucesso!"))
		{
			Debug.Log ("Login DONE!");
			SceneManager.LoadScene(primeiroAcesso ? "cenaTutorial" : "cenaMenu");
		}
		else
		{
			Debug.Log ("Login Err " + jsonWWW.text);
			errorObj.GetComponent<RecursiveTextUpdaterScript>().setTextCode(29);
			errorObj.SetActive(true);
		}
	}
}
