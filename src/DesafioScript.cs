using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Soomla.Store;

/// <summary>
/// Keeps the current challenge: its words, the index of the word being answered and the answer,
/// a char a letter with '0' for a blank, as TutorialScript writes it.
/// </summary>
public class DesafioScript : MonoBehaviour {

	public string[] palavras;
	public RecursiveTextUpdaterScript respostaText;
	public GameObject panelLoja;
	private int indice;
	private char[] resposta;

	// Use this for initialization
	void Start () {
		string cdes = SaveManager.getInstance().getCDes();
		Debug.Log("Desafio salvo: " + cdes);
		if (cdes != null) {
			string[] partes = cdes.Split(';');
			indice = int.Parse(partes[0]);
			resposta = partes[1].ToCharArray();
			mostraResposta();
		} else {
			iniciaPalavra(0);
		}
	}

	public void startCompraLetra() {
		if (compra(SoomlaStoreAssets.PRE_LETRA.ItemId)) {
			int i = Array.IndexOf(resposta, '0');
			resposta[i] = palavras[indice][i];
			verificaPalavra();
		}
	}

	public void startCompraPalavra() {
		if (compra(SoomlaStoreAssets.PRE_PALAVRA.ItemId)) {
			resposta = palavras[indice].ToCharArray();
			verificaPalavra();
		}
	}

	public void saveCurrentDesafio() {
		SaveManager.getInstance().setCDes(indice + ";" + new string(resposta));
	}

	/// <summary>
	/// Buys the item and uses it at once; when the gems don't reach, opens the store instead.
	/// </summary>
	private bool compra(string itemId) {
		try {
			StoreInventory.BuyItem(itemId);
			StoreInventory.TakeItem(itemId, 1);
			return true;
		} catch (InsufficientFundsException) {
			Debug.Log("Gemas insuficientes para " + itemId);
			panelLoja.SetActive(true);
			return false;
		}
	}

	/// <summary>
	/// A complete word moves to the next one; after the last, the challenge counts as answered.
	/// </summary>
	private void verificaPalavra() {
		if (Array.IndexOf(resposta, '0') >= 0) {
			mostraResposta();
		} else if (indice + 1 < palavras.Length) {
			iniciaPalavra(indice + 1);
		} else {
			Debug.Log("Desafio completo!");
			SaveManager.getInstance().addDesafioRespondido();
			SaveManager.getInstance().clearCDes();
			SceneManager.LoadScene("cenaDesafios");
		}
	}

	private void iniciaPalavra(int i) {
		indice = i;
		resposta = new string('0', palavras[i].Length).ToCharArray();
		mostraResposta();
	}

	private void mostraResposta() {
		respostaText.setText(new string(resposta).Replace('0', '_'));
	}
}
