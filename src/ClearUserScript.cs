/*
 * Logs the current user out on click: it removes all gems, clears the saved login, challenge
 * progress and Facebook flag in SaveManager, and then returns to the login scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Soomla.Store;

public class ClearUserScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown()
	{
        Debug.Log("Clearing Current Stored User...");
        // Taking exactly the current balance brings the gem count to zero.
        StoreInventory.TakeItem("currency_gemas", StoreInventory.GetItemBalance("currency_gemas"));
        SaveManager.getInstance().clearStoredLoginAndPassword();
        SaveManager.getInstance().clearDesafioRespondido();
        SaveManager.getInstance().clearCDes();
        SaveManager.getInstance().setIsFacebook(false, null);
		SaveManager.getInstance().clearAll();
		SceneManager.LoadScene("cenaLogin");
	}
}
