using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the text of every Text on this object and below it.
/// </summary>
public class RecursiveTextUpdaterScript : MonoBehaviour {

	// Mensagens por código, "pt;en;es" como as falas do TutorialScript.
	private static Dictionary<int, string> mensagens = new Dictionary<int, string> {
		{26, "Não foi possível fazer o cadastro.;Registration failed.;No fue posible hacer el registro."},
		{27, "Preencha todos os campos.;Fill in every field.;Rellene todos los campos."},
		{28, "Sem conexão com o servidor.;No connection with the server.;Sin conexión con el servidor."},
		{29, "Login ou senha inválidos.;Invalid login or password.;Usuario o contraseña inválidos."}
	};

	public void setText(string s) {
		setText(transform, s);
	}

	private void setText(Transform t, string s) {
		Text text = t.GetComponent<Text>();
		if (text != null) {
			text.text = s;
		}
		for (int i = 0; i < t.childCount; i++) {
			setText(t.GetChild(i), s);
		}
	}

	public void setTextCode(int code) {
		setText(mensagens[code].Split(';')[SaveManager.getInstance().getLang()]);
	}
}
