// Does the host's part for one scene, the registration screen: starts the game server stand-in, builds the
// screen's objects, types the name, e-mail and password given, clicks the second avatar and the submit button,
// and runs frames until a scene loads or the error object shows.
using System;
using Soomla.Store;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

class Program {

	/// <summary>
	/// Creates a named object under parent's transform, or at the root when parent is null.
	/// </summary>
	static GameObject obj(string name, GameObject parent) {
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent == null ? null : parent.transform);
		return go;
	}

	static void Main(string[] args) {
		GameServer server = new GameServer();
		server.Start();
		// Sends the game's requests to the local GameServer's port instead of the default base
		// URL.
		SaveManager.getInstance().urlBase = server.UrlBase;

		GameObject canvas = obj("Canvas", null);
		GameObject cadastro = obj("Cadastro", canvas);
		string[] campos = { "Nome", "Email", "Senha" };
		for (int i = 0; i < campos.Length; i++) {
			// args must hold the name, e-mail and password in that order, each typed into an input
			// child of Canvas/Cadastro/<field>; fewer than three arguments throw here.
			obj("input", obj(campos[i], cadastro)).AddComponent<InputField>().text = args[i];
		}

		GameObject avatares = obj("Avatares", canvas);
		avatares.AddComponent<SelAvataresScript>();
		GameObject avatar = null;
		// After the loop, avatar holds the last one made, cachorro, which is the avatar clicked
		// below.
		foreach (string nome in new[] { "gato", "cachorro" }) {
			avatar = obj(nome, avatares);
			avatar.AddComponent<SpriteRenderer>().sprite = new Sprite { name = nome };
			// Engine.Click sends OnMouseDown only to objects with an enabled collider, so the
			// avatars and the button need one.
			avatar.AddComponent<BoxCollider>();
			obj("select", avatar);
			avatar.AddComponent<AvatarSelectScript>();
		}

		GameObject erro = obj("Erro", canvas);
		Text textoErro = obj("Text", erro).AddComponent<Text>();
		erro.AddComponent<RecursiveTextUpdaterScript>();
		erro.SetActive(false);

		GameObject enviar = obj("Enviar", cadastro);
		enviar.AddComponent<BoxCollider>();
		CadastrarSubmitScript cad = enviar.AddComponent<CadastrarSubmitScript>();
		cad.loginScript = enviar.AddComponent<LoginSubmitScript>();
		cad.errorObj = cad.loginScript.errorObj = erro;

		obj("Loja", null).AddComponent<SoomlaStoreEventHandler>();
		obj("gems", canvas).AddComponent<Text>().gameObject.AddComponent<GemsUpdater>();

		string cena = SceneManager.GetActiveScene().name;
		// The first frame runs Start on the scripts in active objects before any click arrives.
		Engine.Frame();
		Engine.Click(avatar);
		Engine.Click(enviar);
		// At most 500 frames, which is 10 seconds of game time at the default 0.02 s step; the
		// loop ends early on a scene change or when the error shows.
		for (int i = 0; i < 500 && SceneManager.GetActiveScene().name == cena && !erro.activeSelf; i++) {
			Engine.Frame();
		}

		Console.WriteLine("cena: " + SceneManager.GetActiveScene().name);
		// GetGems finds the user by e-mail (args[1]) and gives 0 if the registration never reached
		// the server.
		Console.WriteLine("gemas: " + StoreInventory.GetItemBalance(SoomlaStoreAssets.GEMAS_CURRENCY_ITEM_ID)
			+ ", no servidor: " + server.GetGems(args[1]));
		Console.WriteLine("avatar: " + SaveManager.getInstance().getAvatar());
		if (erro.activeSelf) {
			Console.WriteLine("erro: " + textoErro.text);
		}
		server.Stop();
	}
}
