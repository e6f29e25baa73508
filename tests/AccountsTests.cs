/*
 * Drives the account screens end to end against a local GameServer, with each test starting from
 * an empty engine and empty prefs and the SaveManager base URL pointed at that server. Montar
 * builds the registration scene by path through Cena. Tests fill the form, click the submit
 * object, and then wait either on the active scene name or on the error panel. They then check
 * what the client stored and what the server recorded. Where a test needs a fresh screen, it
 * resets and rebuilds the scene while the same server keeps its accounts, which is how duplicate
 * and stored-login cases are reached.
 */
using System;
using System.IO;
using Soomla.Store;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AccountsTests : IDisposable {

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own server, and Dispose
	/// stops it.
	/// </summary>
	GameServer server = new GameServer();
	/// <summary>
	/// The sprite names double as path segments of the avatar objects, so "Avatares/cao" is the dog
	/// avatar.
	/// </summary>
	Sprite gato = new Sprite { name = "gato" }, cao = new Sprite { name = "cao" };
	GameObject enviar, erro;
	Text texto;

	public AccountsTests() {
		// Reset comes first so that objects and prefs left by an earlier test are gone before the
		// server URL is set and the scene is built.
		Cena.Reset();
		server.Start();
		SaveManager.getInstance().urlBase = server.UrlBase;
		Montar();
	}

	public void Dispose() {
		server.Stop();
	}

	// The registration screen: the form, two avatars, the submit button with its login script, the hidden message.
	void Montar() {
		Cena.Add<SoomlaStoreEventHandler>("Loja");
		foreach (string c in new[] { "Nome", "Email", "Senha" }) {
			Cena.Add<InputField>("Canvas/Cadastro/" + c + "/input");
		}
		Cena.Add<SelAvataresScript>("Avatares");
		foreach (Sprite s in new[] { gato, cao }) {
			Cena.Add<AvatarSelectScript>("Avatares/" + s.name);
			Cena.Add<SpriteRenderer>("Avatares/" + s.name).sprite = s;
			Cena.Add<BoxCollider>("Avatares/" + s.name);
			Cena.Obj("Avatares/" + s.name + "/select");
		}
		enviar = Cena.Obj("Canvas/Cadastro/Enviar");
		enviar.AddComponent<BoxCollider>();
		CadastrarSubmitScript cad = enviar.AddComponent<CadastrarSubmitScript>();
		// Both scripts share the submit object, and the registration script reaches the login one
		// through this field.
		cad.loginScript = enviar.AddComponent<LoginSubmitScript>();
		texto = Cena.Add<Text>("Canvas/Erro/Text");
		erro = Cena.Obj("Canvas/Erro");
		// Both scripts report into the same panel, which is the one Erro watches.
		cad.errorObj = cad.loginScript.errorObj = erro;
		erro.AddComponent<RecursiveTextUpdaterScript>();
		// The panel starts hidden so that Erro can detect a new message by the panel becoming
		// active.
		erro.SetActive(false);
		// One frame runs so that the added components are running before any test acts on them.
		Engine.Frame();
	}

	void Cadastrar(string nome, string email) {
		Cena.Obj("Canvas/Cadastro/Nome/input").GetComponent<InputField>().text = nome;
		Cena.Obj("Canvas/Cadastro/Email/input").GetComponent<InputField>().text = email;
		// The password is fixed, so LoginArmazenado can rebuild its stored hash with
		// Md5Sum("segredo").
		Cena.Obj("Canvas/Cadastro/Senha/input").GetComponent<InputField>().text = "segredo";
		Engine.Click(enviar);
	}

	// The message shown, once the form is ready again; the message is then hidden.
	string Erro() {
		// RunUntil gives up after 10 seconds of game time, which is 500 frames at 0.02 each. If
		// the panel never appears, the old text is returned and the caller's assertion fails on
		// the content.
		Cena.RunUntil(() => erro.activeSelf);
		Engine.Frame();
		// Hiding the panel again makes the next call wait for a fresh message instead of returning
		// at once.
		erro.SetActive(false);
		return texto.text;
	}

	static string Msg(int code) {
		GameObject o = new GameObject("msg");
		Text t = o.AddComponent<Text>();
		// The expected text comes from the same code lookup the screen uses, so assertions compare
		// against it rather than against literal strings.
		o.AddComponent<RecursiveTextUpdaterScript>().setTextCode(code);
		return t.text;
	}

	static bool Carrega(string cena) {
		return Cena.RunUntil(() => SceneManager.GetActiveScene().name == cena);
	}

	[Fact]
	public void CadastroPeloFormulario() {
		Cadastrar("", "ana@example.com");
		// A registration with an empty name must show message 27.
		Assert.Equal(Msg(27), Erro());
		// A "+" in the e-mail and a space in the name reach the server as they are typed.
		Cadastrar("Ana Maria", "ana+quiz@example.com");
		Assert.True(Carrega("cenaTutorial"));
		Assert.Equal("ana+quiz@example.com", SaveManager.getInstance().getLogin());
		Assert.Equal("40847951488f9395f242f30ed27cdc47", SaveManager.getInstance().getPass5());
		Assert.Equal(200, StoreInventory.GetItemBalance("currency_gemas"));
		// The gem balance reaches the server asynchronously, so this polls frames until the server
		// shows 200.
		Assert.True(Cena.RunUntil(() => server.GetGems("ana+quiz@example.com") == 200));
		Assert.Equal("Ana Maria", server.GetName("ana+quiz@example.com"));

		Cena.Reset();
		Montar();
		// The rebuilt screen sends an e-mail the server already holds, which must give message 26.
		Cadastrar("Ana", "ana+quiz@example.com");
		Assert.Equal(Msg(26), Erro());
		// With the server stopped, the request fails and message 28 is expected.
		server.Stop();
		Cadastrar("Bia", "bia@example.com");
		Assert.Equal(Msg(28), Erro());
	}

	[Fact]
	public void LoginArmazenado() {
		Cadastrar("Ana", "ana@example.com");
		Assert.True(Carrega("cenaTutorial"));
		Cena.Reset();
		Montar();
		LoginSubmitScript login = enviar.GetComponent<LoginSubmitScript>();
		// A stored hash that does not match gives message 29, while the hash of the registration
		// password leads to cenaMenu.
		SaveManager.getInstance().storeLoginAndPassword("ana@example.com", "errada");
		login.doStoredLogin(false);
		Assert.Equal(Msg(29), Erro());
		SaveManager.getInstance().storeLoginAndPassword("ana@example.com", SaveManager.getInstance().Md5Sum("segredo"));
		login.doStoredLogin(false);
		Assert.True(Carrega("cenaMenu"));
	}

	[Fact]
	public void CadastroPeloFacebook() {
		// The Facebook path registers without the form, and the server keys the account by the
		// Facebook id "1234".
		enviar.GetComponent<CadastrarSubmitScript>().doCadFB("1234", "Ana Maria", "ana@example.com");
		Assert.True(Carrega("cenaTutorial"));
		Assert.Equal("1234", SaveManager.getInstance().getFBID());
		Assert.Equal("facebook", SaveManager.getInstance().getAvatar());
		Assert.Equal("Ana Maria", server.GetName("1234"));
	}

	[Fact]
	public void Avatares() {
		Engine.Click(Cena.Obj("Avatares/gato"));
		Engine.Click(Cena.Obj("Avatares/cao"));
		// Selecting cao after gato must leave only cao's select marker active.
		Assert.True(Cena.Obj("Avatares/cao/select").activeSelf);
		Assert.False(Cena.Obj("Avatares/gato/select").activeSelf);
		Assert.False(Cena.Obj("Avatares/gato").GetComponent<AvatarSelectScript>().isSelected);
		Cadastrar("Ana", "ana@example.com");
		Assert.True(Carrega("cenaTutorial"));
		Assert.Equal("cao.png", server.GetAvatar("ana@example.com"));

		AvatarUpdaterScript avatar = Cena.Add<AvatarUpdaterScript>("Avatar");
		SpriteRenderer r = Cena.Add<SpriteRenderer>("Avatar");
		avatar.avatars = new[] { gato, cao };
		Engine.Frame();
		Assert.Same(cao, r.sprite);
		// An avatar name matching no sprite must fall back to gato, the first entry in avatars.
		SaveManager.getInstance().setAvatar("peixe.png");
		avatar.updateAvatarPic();
		Assert.Same(gato, r.sprite);
		// A PNG's signature and IHDR header: 3 x 5 pixels.
		File.WriteAllBytes(SaveManager.getInstance().localAvatarPath, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 3, 0, 0, 0, 5 });
		// With Facebook on, the picture is loaded from the file just written, and the asserted
		// size comes from that header.
		SaveManager.getInstance().setIsFacebook(true, "1234");
		avatar.updateAvatarPic();
		Assert.Equal(3, r.sprite.texture.width);
		Assert.Equal(5, r.sprite.texture.height);
	}

	[Fact]
	public void Sair() {
		Cadastrar("Ana", "ana+quiz@example.com");
		Assert.True(Carrega("cenaTutorial"));
		Assert.True(Cena.RunUntil(() => server.GetGems("ana+quiz@example.com") == 200));
		// A saved challenge and one answered challenge are left in place so that logging out can
		// be checked to clear both.
		SaveManager.getInstance().setCDes("3;GATO");
		SaveManager.getInstance().addDesafioRespondido();
		Cena.Add<BoxCollider>("Sair");
		Cena.Add<ClearUserScript>("Sair");
		Engine.Click(Cena.Obj("Sair"));
		Assert.True(Carrega("cenaLogin"));
		// Logging out must zero the gems on the server as well as the local balance.
		Assert.True(Cena.RunUntil(() => server.GetGems("ana+quiz@example.com") == 0));
		Assert.Equal(0, StoreInventory.GetItemBalance("currency_gemas"));
		Assert.Equal("", SaveManager.getInstance().getLogin());
		Assert.Null(SaveManager.getInstance().getCDes());
		Assert.Equal(0, SaveManager.getInstance().getDesafiosRespondidos());
	}
}
