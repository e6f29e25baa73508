/*
 * Tests the word-challenge screen. Monta builds a challenge under a chosen root, holding two
 * words, buttons to buy a letter, complete a word and save, and a starting gem grant. Tests click
 * these buttons and read the shown answer and the gem balance. The constructor initializes the
 * store assets so that the gem item exists before Monta gives any.
 */
using Soomla.Store;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ChallengeTests {

	const string G = SoomlaStoreAssets.GEMAS_CURRENCY_ITEM_ID;
	string r;

	public ChallengeTests() {
		Cena.Reset();
		SoomlaStore.Initialize(new SoomlaStoreAssets());
	}

	// The objects of a challenge scene under root r, with INSETO and GRAVETO to find.
	void Monta(string raiz, int gemas) {
		r = raiz;
		var d = Cena.Add<DesafioScript>(r + "/desafio");
		d.palavras = new[] { "INSETO", "GRAVETO" };
		d.respostaText = Cena.Add<RecursiveTextUpdaterScript>(r + "/resposta");
		Cena.Add<Text>(r + "/resposta");
		d.panelLoja = Cena.Obj(r + "/loja");
		d.panelLoja.SetActive(false);
		Cena.Add<CompraLetraScript>(r + "/letra");
		Cena.Add<CompraCompletarScript>(r + "/completar");
		Cena.Add<StoreDesafioOnClick>(r + "/salvar");
		foreach (var b in new[] { "/letra", "/completar", "/salvar" }) {
			Cena.Add<BoxCollider>(r + b);
		}
		// Gems are granted after the components are added and before the first frame, so Start
		// sees the balance.
		StoreInventory.GiveItem(G, gemas);
		Engine.Frame();
	}

	void Clica(string b) {
		Engine.Click(Cena.Obj(r + b));
	}

	string Resposta() {
		return Cena.Obj(r + "/resposta").GetComponent<Text>().text;
	}

	[Fact]
	public void LetraCusta100GemasOuAbreALoja() {
		Monta("Canvas", 150);
		// INSETO starts as six blanks.
		Assert.Equal("______", Resposta());
		Clica("/letra");
		Assert.Equal("I_____", Resposta());
		Assert.Equal(50, StoreInventory.GetItemBalance(G));
		// A letter costs 100, so 150 leaves 50. A second click with only 50 gems changes nothing
		// and opens the shop panel instead.
		Clica("/letra");
		Assert.Equal("I_____", Resposta());
		Assert.Equal(50, StoreInventory.GetItemBalance(G));
		Assert.True(Cena.Obj(r + "/loja").activeSelf);
	}

	[Fact]
	public void CompletarCadaPalavraTerminaODesafio() {
		Monta("Canvas", 700);
		// Completing a word costs 350, so 700 pays for both words. The answer then shows GRAVETO
		// as seven blanks.
		Clica("/completar");
		Assert.Equal("_______", Resposta());
		Assert.Equal(350, StoreInventory.GetItemBalance(G));
		Clica("/salvar");
		Clica("/completar");
		// LoadScene takes effect at the end of a frame, so one frame is needed before the scene
		// name changes.
		Engine.Frame();
		Assert.Equal(0, StoreInventory.GetItemBalance(G));
		Assert.Equal("cenaDesafios", SceneManager.GetActiveScene().name);
		Assert.Null(SaveManager.getInstance().getCDes());
		Cena.Add<RecursiveTextUpdaterScript>("Desafios/num");
		Cena.Add<CurrentDesafioUpdater>("Desafios/num");
		var t = Cena.Add<Text>("Desafios/num/t");
		Engine.Frame();
		// The challenge counter must then read 2.
		Assert.Equal("2", t.text);
	}

	[Fact]
	public void DesafioSalvoVoltaNoProximoStart() {
		Monta("Canvas", 200);
		Clica("/letra");
		Clica("/salvar");
		// Only the engine is reset, so prefs, and with them the saved challenge, survive. The new
		// root "Canvas2" keeps Cena from handing back its cached "Canvas" objects.
		Engine.Reset();
		Monta("Canvas2", 0);
		Assert.Equal("I_____", Resposta());
		Clica("/letra");
		Assert.Equal("IN____", Resposta());
	}
}
