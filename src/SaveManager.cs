/*
 * Wraps PlayerPrefs for the account, the avatar and challenge progress, and holds the server's
 * base URL plus helpers for hashing and choosing a language. getInstance lazily creates one shared
 * instance, and the login script reads urlBase and the stored credentials through it. Each getter
 * reads PlayerPrefs anew. A missing key therefore gives "" or 0, which the getters treat as not
 * Facebook, no saved challenge and none answered.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// Keeps the stored account, the avatar and the challenge state in PlayerPrefs.
/// </summary>
public class SaveManager {

	private static SaveManager instance;

	/// <summary>
	/// Default base for the game-*.php requests; Program replaces it with the local server's
	/// address.
	/// </summary>
	public string urlBase = "http://localhost:8080/";

	// A Facebook account's picture is saved here.
	public string localAvatarPath = Path.Combine(Application.persistentDataPath, "avatar.png");

	public static SaveManager getInstance() {
		if (instance == null) {
			instance = new SaveManager();
		}
		return instance;
	}

	public string getUrlBase() {
		return urlBase;
	}

	/// <summary>
	/// Lowercase hex MD5 of the string's UTF-8 bytes, always 32 characters.
	/// </summary>
	public string Md5Sum(string s) {
		return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(s)));
	}

	public void storeLoginAndPassword(string login, string pass5) {
		PlayerPrefs.SetString("login", login);
		PlayerPrefs.SetString("pass5", pass5);
	}

	public string getLogin() {
		return PlayerPrefs.GetString("login");
	}

	public string getPass5() {
		return PlayerPrefs.GetString("pass5");
	}

	public void clearStoredLoginAndPassword() {
		// Writes empty strings rather than deleting the keys.
		storeLoginAndPassword("", "");
	}

	public void setIsFacebook(bool isFacebook, string fbid) {
		PlayerPrefs.SetInt("isFacebook", isFacebook ? 1 : 0);
		PlayerPrefs.SetString("fbid", fbid);
	}

	public bool isFacebookAcc() {
		return PlayerPrefs.GetInt("isFacebook") == 1;
	}

	public string getFBID() {
		return PlayerPrefs.GetString("fbid");
	}

	public string getAvatar() {
		// A Facebook account reports "facebook" whatever avatar was saved.
		if (isFacebookAcc()) {
			return "facebook";
		}
		return PlayerPrefs.GetString("avatar");
	}

	public void setAvatar(string name) {
		PlayerPrefs.SetString("avatar", name);
	}

	public int getDesafiosRespondidos() {
		return PlayerPrefs.GetInt("desafiosRespondidos");
	}

	public void addDesafioRespondido() {
		// A missing key reads as 0, so the first call stores 1.
		PlayerPrefs.SetInt("desafiosRespondidos", getDesafiosRespondidos() + 1);
	}

	public void clearDesafioRespondido() {
		PlayerPrefs.SetInt("desafiosRespondidos", 0);
	}

	/// <summary>
	/// The saved current challenge, "index;answer", or null when none is saved.
	/// </summary>
	public string getCDes() {
		string cDes = PlayerPrefs.GetString("cDes");
		// clearCDes writes "" and a missing key also reads "", so both cases give null.
		return cDes == "" ? null : cDes;
	}

	public void setCDes(string s) {
		PlayerPrefs.SetString("cDes", s);
	}

	public void clearCDes() {
		setCDes("");
	}

	/// <summary>
	/// 0 Portuguese, 1 English, 2 Spanish: the order of the "pt;en;es" texts.
	/// </summary>
	public int getLang() {
		switch (Application.systemLanguage) {
			case SystemLanguage.Portuguese: return 0;
			case SystemLanguage.Spanish: return 2;
			default: return 1;
		}
	}

	public void clearAll() {
		// Removes every PlayerPrefs key, not only the ones this class writes.
		PlayerPrefs.DeleteAll();
	}
}
