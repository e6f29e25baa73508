// Stands in for the game's PHP server: game-cadastro.php, game-login.php, game-earn.php and game-spend.php on localhost,
// users kept in memory.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class GameServer {

	class User {
		public string name, email, fbid, password, avatar;
		public int gems;
	}

	List<User> users = new List<User>();
	HttpListener listener = new HttpListener();

	public string UrlBase { get; private set; }

	public void Start() {
		var free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		UrlBase = "http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
		free.Stop();
		listener.Prefixes.Add(UrlBase);
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	public void Stop() {
		listener.Close();
	}

	/// <summary>The gem count of the user with that e-mail or fbid; 0 for an unknown one.</summary>
	public int GetGems(string id) {
		lock (users) return users.Find(u => u.email == id || u.fbid == id)?.gems ?? 0;
	}

	/// <summary>The name that the user with that e-mail or fbid registered with.</summary>
	public string GetName(string id) {
		lock (users) return users.Find(u => u.email == id || u.fbid == id).name;
	}

	/// <summary>The avatar that the user with that e-mail or fbid registered with.</summary>
	public string GetAvatar(string id) {
		lock (users) return users.Find(u => u.email == id || u.fbid == id).avatar;
	}

	void Serve() {
		try {
			while (true) {
				HttpListenerContext c = listener.GetContext();
				string answer;
				lock (users) answer = Answer(c.Request.Url.AbsolutePath, c.Request.QueryString);
				byte[] b = Encoding.UTF8.GetBytes(answer);
				c.Response.OutputStream.Write(b, 0, b.Length);
				c.Response.Close();
			}
		} catch {
			// Stop closes the listener: GetContext throws and the thread ends.
		}
	}

	// Login, earn and spend name the user by username (the e-mail) and password (its MD5), or by fbid.
	string Answer(string path, NameValueCollection q) {
		string fbid = q["fbid"], email = q["email"];
		if (path == "/game-cadastro.php") {
			if (string.IsNullOrEmpty(email) || users.Exists(u => u.email == email || fbid != null && u.fbid == fbid)) {
				return "Erro: cadastro recusado.";
			}
			users.Add(new User { name = q["username"], email = email, fbid = fbid, password = q["password"], avatar = q["avatar"], gems = int.Parse(q["gems"]) });
			return "Cadastro feito com sucesso!";
		}
		User user = users.Find(u => fbid != null ? u.fbid == fbid : u.email == q["username"] && u.password == q["password"]);
		if (user == null) {
			return "Erro: usuário ou senha inválidos.";
		}
		if (path == "/game-login.php") {
			return "Login feito com sucesso!";
		}
		user.gems += (path == "/game-earn.php" ? 1 : -1) * int.Parse(q["qtd"]);
		return "" + user.gems;
	}
}
