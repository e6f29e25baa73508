/*
 * Registers a new account on the server, either from the form fields or from Facebook data, and
 * then logs in. A click or doCadFB starts a web coroutine and sets cadastrando. The coroutine
 * stores the reply in respostaCadastro and clears isPostingCadastro. Update polls those flags each
 * frame and, once the post ends, either saves the credentials or Facebook id, grants 200 gems and
 * calls loginScript.doStoredLogin, or resets all state and shows an error.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Soomla.Store;

public class CadastrarSubmitScript : MonoBehaviour {

	/// <summary>
	/// Raw server reply; it stays null unless a request succeeds, so a failed request falls into
	/// Update's error branch.
	/// </summary>
	private string respostaCadastro;
	private bool cadastrando = false;
	/// <summary>
	/// Starts true so Update ignores everything until a coroutine finishes; the coroutines set it
	/// false and the error branch sets it back to true.
	/// </summary>
	private bool isPostingCadastro = true;
	private bool done = false;
	/// <summary>
	/// Non-null only for a Facebook registration; Update uses it to choose between saving email and
	/// hashed password or the Facebook id.
	/// </summary>
	private string fbid;

	public LoginSubmitScript loginScript;
	public GameObject errorObj;

	// Use this for initialization
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs only after a registration was started and its request has finished, and its result
		// has not yet been handled.
		if (!isPostingCadastro && !done && cadastrando)
		{
			// Success is detected only by the reply containing this text.
			if (respostaCadastro != null && respostaCadastro.Contains ("sucesso!")) 
			{
				Debug.Log ("RLY Done! :v");
				if (fbid == null) {
					InputField inNome = GameObject.Find ("Nome/input").GetComponent<InputField> ();
					InputField inEmail = GameObject.Find ("Email/input").GetComponent<InputField> ();
					InputField inSenha = GameObject.Find ("Senha/input").GetComponent<InputField> ();
					// The password is hashed again from the form field for storage, because the
					// hashed value from the coroutine is not kept.
					String password = SaveManager.getInstance ().Md5Sum (inSenha.text);
					SaveManager.getInstance ().storeLoginAndPassword (inEmail.text, password); //nome é que o servidor vai tratar
				}
				else {
					SaveManager.getInstance ().setIsFacebook(true, fbid);
				}
				done = true;
				// dar gemas	
				try {
					StoreInventory.GiveItem(SoomlaStoreAssets.GEMAS_CURRENCY.ItemId, 200);
				}catch(Exception e){
					Debug.Log("Erro ao dar gemas... :/");
					Debug.LogException(e);
				}


				// Called last, after the credentials or Facebook id have been saved and the gems
				// given.
				loginScript.doStoredLogin(true);
			}
			else 
			{
				//Mostrar erro no cadastro!
				Debug.Log("Cad Err");

				// Resetting every flag lets a new click or doCadFB start over; without cadastrando
				// = false both entry points would stay blocked.
				respostaCadastro = null;
				isPostingCadastro = true;
				cadastrando = false;
				done = false;
				fbid = null;

				// If the coroutine already showed its network error (code 28), that message is
				// kept rather than replaced with code 26.
				if(!errorObj.activeSelf) {
					errorObj.GetComponent<RecursiveTextUpdaterScript>().setTextCode(26);
					errorObj.SetActive(true);
				}
			}
		}
	}

	/// <summary>
	/// Ignored while a registration is in progress; the avatar parameter is sent as the fixed text
	/// "facebook".
	/// </summary>
	public void doCadFB(string fbid, string username, string email) {
		Debug.Log ("cadastrar FB");
		if (!cadastrando)
		{
			Debug.Log ("cadastrar begin");
			this.fbid = fbid;
			StartCoroutine(cadastrarUsuarioWEBFB(fbid, username, email, "facebook"));
			cadastrando = true;
		}
	}

	public void OnMouseDown()
	{
		Debug.Log ("cadastrar click");
		if (!cadastrando)
		{

			InputField inNome = GameObject.Find("Nome/input").GetComponent<InputField>();
			InputField inEmail = GameObject.Find("Email/input").GetComponent<InputField>();
			InputField inSenha = GameObject.Find("Senha/input").GetComponent<InputField>();
            SelAvataresScript avatarselscript = GameObject.Find("Avatares").GetComponent<SelAvataresScript>();

			Debug.Log("cadastrar begin");

			// All three fields must hold non-blank text; otherwise error code 27 is shown and no
			// request starts.
			if (inEmail.text.Trim().Length != 0 
				&& inSenha.text.Trim().Length != 0 
				&& inNome.text.Trim().Length != 0) 
			{
				Debug.Log ("cadastrar start");
				StartCoroutine (cadastrarUsuarioWEB (inNome.text, inSenha.text, inEmail.text, avatarselscript.getAvatarImgName())); 
				cadastrando = true;
			}
			else
			{
				Debug.Log("campos vazios");
				errorObj.GetComponent<RecursiveTextUpdaterScript>().setTextCode(27);
				errorObj.SetActive(true);
			}
		}
	}
		

	IEnumerator cadastrarUsuarioWEBFB(string fbid, string username, string email, string avatar)
	{
	    Debug.Log("Cadastrando novo usuário...");

		Debug.Log("FBID = "+fbid);

		// The gems value is always sent as 0.
		string url = SaveManager.getInstance().getUrlBase() + "game-cadastro.php"
            + "?fbid=" + fbid
			+ "&username=" + WWW.EscapeURL (username)
			+ "&email=" + WWW.EscapeURL (email)
            + "&avatar=" + WWW.EscapeURL(avatar)
			+ "&gems=" + WWW.EscapeURL("" + 0);
		Debug.Log("URL " + url);

		WWW jsonWWW = new WWW(url);

		yield return jsonWWW;

		if(jsonWWW.error == null)
		{
			respostaCadastro = jsonWWW.text;
		}
		else
		{
			Debug.Log("Erro! " + jsonWWW.error);
			
			errorObj.GetComponent<RecursiveTextUpdaterScript>().setTextCode(28);
			errorObj.SetActive(true);
		}
		// Set on both success and failure so Update always sees the request end; on failure
		// respostaCadastro stays null.
		isPostingCadastro = false;
		Debug.Log("Cadastro DONE!");
		
    }

	IEnumerator cadastrarUsuarioWEB(string username, string password, string email, string avatar)
	{
	    Debug.Log("Cadastrando novo usuário...");

		// The password is hashed before sending, and then any space in the result becomes '+'.
		password = SaveManager.getInstance().Md5Sum(password);

		password = password.Replace(' ','+');

		string url = SaveManager.getInstance().getUrlBase() + "game-cadastro.php"
			+ "?username=" + WWW.EscapeURL (username)
			+ "&password=" + WWW.EscapeURL (password)
			+ "&email=" + WWW.EscapeURL (email)
            +  "&avatar=" + WWW.EscapeURL (avatar)
			+ "&gems=" + WWW.EscapeURL("" + 0);
		// Only the base address is logged, not the full query that holds the password.
		Debug.Log("URL " + SaveManager.getInstance().getUrlBase() + "game-cadastro.php");

		WWW jsonWWW = new WWW(url);

		yield return jsonWWW;

		if(jsonWWW.error == null)
		{
			respostaCadastro = jsonWWW.text;
		}
		else
		{
			Debug.Log("Erro! " + jsonWWW.error);
					
			errorObj.GetComponent<RecursiveTextUpdaterScript>().setTextCode(28);
			errorObj.SetActive(true);
		}
		isPostingCadastro = false;
		Debug.Log("Cadastro DONE!");
		
    }
}
