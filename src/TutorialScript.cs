/*
 * Plays a scripted, timed tutorial over the game screen and then loads the cenaJogo scene. Start
 * builds an ordered array of keyframes, and each keyframe holds a three-language speech text, a
 * panel height, a character expression, a pause and a list of Doable actions. Update starts
 * evalStt whenever no keyframe is running. evalStt advances iKF and polls the current keyframe
 * until it finishes; once past the last one, it sets ended so that Update loads the scene once.
 * Each keyframe shows its panel, waits, runs its actions one after another through lancaAsync, and
 * then hides the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TutorialScript : MonoBehaviour {
	/// <summary>
	/// The three expression objects. Start copies them into the static fields of TutorialAnimKF, so
	/// every keyframe toggles the same instances.
	/// </summary>
	public GameObject expAfirma;
	public GameObject expDuvida;
	public GameObject expExplica;
   
	public GameObject tutorialObj;
	/// <summary>
	/// Pointer that DoMaoClick and DoMaoPoint move over their targets. Its animated sprite must be
	/// the first child of its first child.
	/// </summary>
	public GameObject hand;
	/// <summary>
	/// Speech panel shared by every keyframe except the first. It needs a Text in its children, a
	/// RectTransform and an Animator with a tutoPanelFadeOut state.
	/// </summary>
	public GameObject panel;

	/// <summary>
	/// Ordered keyframes built in Start. iKF starts at -1, so the first evalStt moves it to 0.
	/// </summary>
	private TutorialAnimKF[] kfs ;
	private int iKF = -1;
	public GameObject panelLoja;
	public GameObject panelJogo;
	/// <summary>
	/// Set by evalStt once iKF passes the last keyframe; Update then switches scene.
	/// </summary>
	private bool ended = false;
	/// <summary>
	/// True while an evalStt coroutine runs, so Update starts no second one.
	/// </summary>
	private bool evalingKF;
	/// <summary>
	/// Guards the scene load so that LoadScene is called only once.
	/// </summary>
	private bool redirToDesafios;
	/// <summary>
	/// Static switch for DebugStr output only. The plain Debug.Log calls in this class always log.
	/// </summary>
	public static bool debug = false;
 
	/// <summary>
	/// Each clone needs a BoxCollider, a Text, and children named g and y. The g child must carry a
	/// SpriteRenderer.
	/// </summary>
	public Transform boxPrefab;
	/// <summary>
	/// Parent of the spawned answer boxes, which preenchePalavra looks up by the names R1, R2 and
	/// so on.
	/// </summary>
	public GameObject respostaObject;
	/// <summary>
	/// Last word passed to preenchePalavra. showSuccess uses its length to know how many boxes to
	/// color.
	/// </summary>
	private char[] palavraAtual;
	/// <summary>
	/// Used only for the horizontal start offset in spawnPalavraBoxes.
	/// </summary>
	private int maxLetters = 10;
	/// <summary>
	/// Answer boxes currently spawned. They are destroyed and rebuilt on every preenchePalavra
	/// call.
	/// </summary>
	private List<GameObject> awnserBoxes = new List<GameObject>();

	/// <summary>
	/// Shares the expression objects with the keyframes, resolves the fixed targets and builds the
	/// script. Unity runs Start before the first Update, so kfs is set before any evalStt.
	/// </summary>
	void Start() {
		Debug.Log("TutorialScript running...");
		TutorialAnimKF.expAfirma = expAfirma;
		TutorialAnimKF.expExplica = expExplica;
		TutorialAnimKF.expDuvida = expDuvida;
		DebugStr("Tutorial Script Start");
		// Targets are looked up once here and must already exist in the scene. preenchePool writes
		// the 8th and 10th pool letters into L8 and L10.
		GameObject goL8 = GameObject.Find("L8");
		GameObject goL10 = GameObject.Find("L10");
		GameObject goimg = GameObject.Find("Canvas/JogoPanel/centro/moldura/desafio");
		Debug.Log("#" + goimg);
		GameObject gogem = GameObject.Find("Canvas/gems/gems");
		Debug.Log("#" + gogem);
		GameObject gofb = GameObject.Find("Canvas/JogoPanel/centro/moldura/facebook");
		Debug.Log("#" + gofb);
		GameObject gocompLetra = GameObject.Find("Canvas/JogoPanel/foot/btCompraLetra");
		Debug.Log("#" + gocompLetra);
		GameObject gocompCompletar = GameObject.Find("Canvas/JogoPanel/foot/btCompraCompletar");
		Debug.Log("#" + gocompCompletar);
		// Each text holds Portuguese, English and Spanish separated by ';'. In the words, '0'
		// marks an empty yellow box and any other character marks a filled green one. The first
		// pool puts N on L8, so the L8 click turns I0SET0 into INSET0. The "R2" target is given by
		// name because the answer boxes do not exist until preenchePalavra spawns them. The first
		// keyframe has no panel and waits only 0.1s, so it sets up the board silently.
		kfs = new TutorialAnimKF[] {	
			new TutorialAnimKF(this, null , hand, ";;" ,0f,Expressao.afirma, 0.1f,new Doable[]{
			new DoPreenchePool(this, "EZTRQCLNUOKIXP"),
			new DoPreenchePalavra(this, "I0SET0")
			}),
			new TutorialAnimKF(this,panel , hand, "Olá, Eu sou Jorginho. Bem vindo ao Image Quiz!;Hello, I'm Jorginho. Welcome to Image Quiz!;Hola, soy Jorginho. Bienvenido al Image Quiz!" ,170f,Expressao.afirma, 4f, null),
			new TutorialAnimKF(this,panel , hand, "Nesse jogo você deve descobrir três palavras relacionadas à uma imagem.;In this game you must find three words related to an image.;En este juego tienes que encontrar tres palabras relacionadas con una imagen." ,170f,Expressao.explica, 4f, null),
			new TutorialAnimKF(this,panel , hand, "A imagem aparece aqui. Você pode clicar sobre ela para ver mais de perto.;The image appears here. You can click on it to see more closely.;La imagen aparece aquí. Puede hacer clic en él para ver más de cerca." ,-260f,Expressao.explica, 4f, new Doable[]{
			new DoMaoClick(this,goimg,0.5f),
			new DoImgAlternate(goimg)
			}),
			new TutorialAnimKF(this,panel , hand, "Clicando novamente, a imagem volta para seu tamanho normal.;Clicking again, the picture will return to its normal size.;Clicando de nuevo, la imagen volta para su tamaño normal." ,-260f,Expressao.afirma, 2f, new Doable[]{
			new DoMaoClick(this,goimg,0.5f),
			new DoImgAlternate(goimg)
			}),
			new TutorialAnimKF(this,panel , hand, "Algumas letras da palavra já vem preenchidas nos quadros amarelos, como dicas.;Some letters of the word already comes filled in yellow frames, as tips.;Algunas letras de la palabra ya aparecerán en los cuadros amarillos, como consejos." ,40f,Expressao.explica, 4f, null),
			new TutorialAnimKF(this,panel , hand, "Para preencher a próxima lacuna, você pode escolher uma letra nos quadros brancos.;To fill the next gap, you can choose a letter on whiteboards.;Para llenar una próxima lacuna, puedes escoger una letra nos quadros brancos." ,170f,Expressao.explica, 4f, new Doable[]{
			new DoMaoClick(this,goL8,0.5f),
			new DoPreenchePalavra(this, "INSET0")
			}),
			new TutorialAnimKF(this,panel , hand, "Se errar a letra, você pode clicar sobre a caixa preenchida para apaga-la.;If you fail the letter, you can click on the filled box to delete it.;Si se olvida de la letra, puede hacer clic en la caja llena para eliminarla." ,40f,Expressao.explica, 4f, new Doable[]{
			new DoMaoClick(this,"R2",0.5f),
			new DoPreenchePalavra(this, "I0SET0")
			}),
			new TutorialAnimKF(this,panel , hand, "Já sei! A palavra é INSETO!;Got It! The word is INSECT!;¡Ya sé! La palabra es INSECTO!" ,170f,Expressao.afirma, 4f,new Doable[]{
			new DoMaoClick(this,goL8,0.5f),
			new DoPreenchePalavra(this, "INSET0"),
			new DoMaoClick(this,goL10,0.5f),
			new DoPreenchePalavra(this, "INSETO"),
			new DoShowSucess(this),
			new DoPreenchePool(this, "SODVTAXEMCJYWH"),
			new DoPreenchePalavra(this, "GR0V0T0")
			}),
			new TutorialAnimKF(this,panel , hand, "Uhm... Qual será essa agora?;Uhm ... What is this word now?;Uhm ... ¿Cual es esta palabra ahora?" ,-285f,Expressao.duvida, 4f, null),
			new TutorialAnimKF(this,panel , hand, "Caso não consiga descobrir a palavra, você pode usar Gemas para comprar dicas.;If you can not find out the word, you can use gems to buy tips.;Si no puede encontrar la palabra, puede utilizar gemas para comprar consejos." ,170f,Expressao.explica, 4f, null),
			new TutorialAnimKF(this,panel , hand, "O número de gemas que você possui aparece aqui.;The number of gems that you have appears here.;El número de gemas que has es mostrado aquí." ,170f,Expressao.explica, 4f, new Doable[]{
			new DoMaoPoint(this,gogem,2f)
			}),
			new TutorialAnimKF(this,panel , hand, "Você pode comprar mais gemas na Loja, clicando aqui.;You can buy more gems in the shop by clicking here.;Puede comprar más gemas en la tienda haciendo clic aquí." ,170f,Expressao.explica, 3f, new Doable[]{
			new DoMaoClick(this,gogem,0.5f),
			new DoShowLoja(this,3f)
			}),
			new TutorialAnimKF(this,panel , hand, "Ou então pode ganhar gemas grátis assistindo vídeos com publicidade de nossos parceiros.;Or you can earn free gems watching videos with ads from our partners.;O puede ganar gemas libres viendo vídeos con anuncios de nuestros asociados." ,170f,Expressao.explica, 6f, null),
			new TutorialAnimKF(this,panel , hand, "Além disso, a cada desafio completado, você ganha um prêmio em gemas! Não é demais?;In addition, each challenge completed, you win a prize in gems! Isn't it wonderful?;Además, cada desafío completado, usted puede ganar un premio en gemas! No es fantástico?" , 170f , Expressao.afirma, 4f, null),
			new TutorialAnimKF(this,panel , hand, "Esse botão serve para comprar a próxima letra que falta da palavra.;This button is used to buy the next letter is missing the word.;Este botón se utiliza para comprar la siguiente letra que falta en la palabra." ,40f,Expressao.explica, 4f, new Doable[]{
			new DoMaoClick(this,gocompLetra,0.5f),
			new DoPreenchePalavra(this, "GRAV0T0")
			}),
			new TutorialAnimKF(this,panel , hand, "Clicando nesse outro botão, você pode completar a palavra atual (por um custo maior!);Clicking that other button, you can complete the current word (for a higher cost!);Al hacer clic en ese otro botón, podrá completar la palabra actual (por un coste más alto!)" ,40f,Expressao.afirma, 4f, new Doable[]{
			new DoMaoClick(this,gocompCompletar,0.5f),
			new DoPreenchePalavra(this, "GRAVETO"),
			new DoShowSucess(this),
			new DoPreenchePool(this,"AIDBSZLVOXPUTG"),
			new DoPreenchePalavra(this, "ENT0R00CER")
			}),
			new TutorialAnimKF(this,panel , hand, "Feito! Agora só falta mais uma palavra para completar o desafio... Qual será?;Done! Now we need another word to complete the challenge ... What will be?;Hecho! Ahora necesitamos otra palabra para completar el desafío ... ¿Cuál será?" ,-285f,Expressao.duvida, 4f, null),
			new TutorialAnimKF(this,panel , hand, "Você pode também pedir ajuda para seus amigos no Facebook, compartilhando com eles o desafio atual.;You can also ask for help from your friends on Facebook, sharing the current challenge with them.;También puede pedir ayuda a tus amigos en Facebook, compartiendo con ellos el desafío actual." ,-285f,Expressao.explica, 6f, new Doable[]{
			new DoMaoPoint(this,gofb,0.5f),
			new DoPreenchePalavra(this, "GRAVETO")
			}),
			new TutorialAnimKF(this,panel , hand, "Pronto! Agora você já sabe tudo que é preciso para vencer! Divirta-se!;Done! Now you know everything it takes to win! Have a good time!;Listo! Ahora ya sabe todo lo que se necesita para ganar! Diviértete!" ,0f,Expressao.afirma, 4f,new Doable[]{
			new DoPreenchePalavra(this, "ENTARDECER")
			}),
		};
	}

	/// <summary>
	/// Lets the keyframes and actions, which are not MonoBehaviours, run coroutines on this
	/// component.
	/// </summary>
	public void lancaAsync(IEnumerator enumerator) {
		StartCoroutine(enumerator);
	}

	/// <summary>
	/// Runs one keyframe to completion. evalingKF is set before the first yield, and StartCoroutine
	/// runs code up to that yield at once, so Update sees the flag immediately. With the 20
	/// keyframes built in Start, the 21st call finds iKF = 20 and sets ended instead.
	/// </summary>
	public IEnumerator evalStt(){
		evalingKF = true;
		iKF++;
		if(iKF < kfs.Length){
			DebugStr("##### showing next tutorial KF. Current: " + iKF + " of " + kfs.Length + " KFs" );
			TutorialAnimKF kf = kfs[iKF];
			StartCoroutine(kf.eval());
			// Polls every half second. kf.isEval starts true and is cleared only at the end of
			// eval.
			while(kf.isEval){
				yield return new WaitForSeconds(0.5f);
			}
		}else{
			ended = true;
		}
		DebugStr("##### ended current KF");
		evalingKF = false;
	}

	/// <summary>
	/// Selects which of the three expression objects a keyframe shows.
	/// </summary>
	enum Expressao {duvida, afirma, explica};

	/// <summary>
	/// One tutorial step. A null panel skips all panel handling, so the step only waits and runs
	/// its actions.
	/// </summary>
	class TutorialAnimKF{
		/// <summary>
		/// Shared by all keyframes and assigned in Start before any eval runs.
		/// </summary>
		public static GameObject expAfirma;
		public static GameObject expDuvida;
		public static GameObject expExplica;
		private Expressao expressao;
		public GameObject panel;
		public GameObject hand;
		/// <summary>
		/// Three ';'-separated texts, one per language index.
		/// </summary>
		private string fala;
		/// <summary>
		/// Local y the panel is moved to; x and z keep their values.
		/// </summary>
		private float vpos;
		/// <summary>
		/// Passed straight to WaitForSeconds, so the value is in seconds.
		/// </summary>
		private float tempoMS;
		public Doable[] doable;
		private TutorialScript ts;
		/// <summary>
		/// True until eval finishes; evalStt polls this flag.
		/// </summary>
		public bool isEval = true;

		public TutorialAnimKF(TutorialScript ts, GameObject panel, GameObject hand,string fala,float vpos, Expressao exp, float tempoMS, Doable[] doable){
			this.ts = ts;
			this.fala = fala;
			this.vpos = vpos;
			this.tempoMS = tempoMS;
			this.panel = panel;
			this.hand = hand;
			expressao = exp;
			this.doable = doable;
		}

		/// <summary>
		/// Shows the panel, waits tempoMS, runs the actions strictly in sequence, then fades out
		/// and hides the panel.
		/// </summary>
		public IEnumerator eval() {
			DebugStr("TKF eval()");
			isEval = true;
			if(panel != null) {
				string fala = getTextoFala();
				DebugStr("TKF showPanel(" + fala + ")");
				panel.GetComponentInChildren<Text>().text = fala;
				Vector3 ps = panel.GetComponent<RectTransform>().localPosition;
				ps.y = vpos;
				panel.GetComponent<RectTransform>().localPosition = ps;
				// All three expressions are hidden first, so exactly one is visible after the
				// switch.
				expAfirma.SetActive(false);
				expDuvida.SetActive(false);
				expExplica.SetActive(false);
				switch(expressao){
					case Expressao.afirma: expAfirma.SetActive(true) ;break;
					case Expressao.duvida: expDuvida.SetActive(true) ;break;
					case Expressao.explica: expExplica.SetActive(true) ;break;
				}
				panel.SetActive(true);
			}
			yield return new WaitForSeconds(tempoMS);
			if(doable != null){
				// Each action is started and then polled every 0.1s, so the next action begins
				// only once the current one is done. An action that never reports done holds the
				// tutorial on this keyframe.
				for(int i = 0; i < doable.Length; i++){
					ts.lancaAsync(doable[i].doThis());
					while (!doable[i].isDone()){
						yield return new WaitForSeconds(0.1f);
					}		
			}	}
			if(panel != null) {
				// The 0.1s wait gives the fade-out animation a moment before the panel is
				// deactivated.
				panel.GetComponent<Animator>().Play("tutoPanelFadeOut");
				yield return new WaitForSeconds(0.1f);
				panel.SetActive(false);
			}
			isEval = false;
		}

		/// <summary>
		/// Takes the entry at the saved language index and trims surrounding whitespace. Since each
		/// text has three entries, an index above 2 throws IndexOutOfRangeException.
		/// </summary>
		public string getTextoFala(){
			int lineNumero = SaveManager.getInstance().getLang();
			string texto = fala.Split(';')[lineNumero].Trim();
			DebugStr("getTextoFala() = " + texto);
			return texto;
		}
	}

	/// <summary>
	/// Logs only when the static debug flag is set.
	/// </summary>
	private static void DebugStr(string text){
		if(debug){
			Debug.Log(text);
		}
	}

	/// <summary>
	/// Action run by a keyframe. doThis is started as a coroutine, then isDone is polled until it
	/// returns true.
	/// </summary>
	public interface Doable {
		IEnumerator doThis();
		bool isDone();
	}

	/// <summary>
	/// Hides panelJogo and shows panelLoja for delaySec seconds, then swaps them back before
	/// reporting done.
	/// </summary>
	public class DoShowLoja : Doable {
		private TutorialScript ts;
		private bool done = false;
		private float delaySec = 3f;
		public DoShowLoja(TutorialScript ts, float delaySec){
			this.ts = ts;
			this.delaySec = delaySec;
		}
		public IEnumerator doThis(){
			ts.panelJogo.SetActive(false);
			ts.panelLoja.SetActive(true);
			yield return new WaitForSeconds(delaySec);
			ts.panelLoja.SetActive(false);
			ts.panelJogo.SetActive(true);
			done = true;
		}
		public bool isDone(){ return this.done; }
	}

	public class DoPreenchePalavra : Doable {

		private TutorialScript ts;
		private string palavra;
		/// <summary>
		/// done starts true because preenchePalavra runs before the first yield, and StartCoroutine
		/// executes that part at once. The work is therefore finished before isDone is first
		/// checked.
		/// </summary>
		private bool done = true;
		public DoPreenchePalavra(TutorialScript ts, string palavra){
			this.ts = ts;
			this.palavra = palavra;
		}
		public IEnumerator doThis(){
			ts.preenchePalavra(palavra);
			yield return null;
		}
		public bool isDone(){ return this.done; }
	}

	/// <summary>
	/// Colors the answer boxes, then holds for 2 seconds before reporting done.
	/// </summary>
	public class DoShowSucess : Doable {

		private TutorialScript ts;
		private bool done = false;
		public DoShowSucess(TutorialScript ts){
			this.ts = ts;
		}
		public IEnumerator doThis(){
			ts.showSuccess();
			yield return new WaitForSeconds(2.0f);
			done = true;
		}
		public bool isDone(){ return this.done; }
	}

	public class DoPreenchePool : Doable {

		private TutorialScript ts;
		private string pool;
		/// <summary>
		/// Starts true for the same reason as in DoPreenchePalavra: the pool is written before the
		/// first yield.
		/// </summary>
		private bool done = true;
		public DoPreenchePool(TutorialScript ts, string pool){
			this.ts = ts;
			this.pool = pool;
		}
		public IEnumerator doThis(){
			ts.preenchePool(pool);
			yield return null;
		}
		public bool isDone(){ return this.done; }
	}

	/// <summary>
	/// done is set right after doZoom is called, without waiting for the 0.6s zoom wait. A toggle
	/// is dropped if a zoom is still in progress.
	/// </summary>
	public class DoImgAlternate : Doable {
		private ZoomImgScript zimg;
		private bool done = false;
		public DoImgAlternate(GameObject imgObj){
			zimg = imgObj.GetComponent<ZoomImgScript>();
		}
		public IEnumerator doThis(){
			zimg.doZoom();
			done = true;
			yield return null;
		}
		public bool isDone(){ return done; }
	}

	/// <summary>
	/// Moves the hand onto the target, shows it and waits 0.4s. It then plays maoClick for timeSec
	/// seconds, stops the animation and hides the hand.
	/// </summary>
	public class DoMaoClick : Doable {
		private TutorialScript ts;
		private float timeSec;
		private GameObject obj;
		private bool done = false;
		private string objName = string.Empty;

		public DoMaoClick(TutorialScript ts, GameObject obj, float timeSec){
			this.ts = ts;
			this.timeSec = timeSec;
			this.obj = obj;
		}
		/// <summary>
		/// In the name form, the object is looked up when the action runs. This allows targets such
		/// as R2 that are spawned after Start.
		/// </summary>
		public DoMaoClick(TutorialScript ts, string objName, float timeSec){
			this.ts = ts;
			this.timeSec = timeSec;
			this.objName = objName;
		}

		public IEnumerator doThis(){
			// obj is kept after the first lookup. A name that matches nothing leaves obj null, and
			// the position read below then throws.
			if(obj == null){
				obj = GameObject.Find(objName);
			}
			GameObject hand = ts.hand;
			// The animated sprite is the first child of the hand's first child.
			GameObject handSprite = ts.hand.transform.GetChild(0).GetChild(0).gameObject;
			hand.transform.position = obj.transform.position;
			hand.SetActive(true);
			yield return new WaitForSeconds(0.4f);
			// Layer -1 plays the first state with that name, and fixed time 0 starts it from its
			// beginning.
			handSprite.GetComponent<Animator>().PlayInFixedTime("maoClick",-1,0.0f);
			yield return new WaitForSeconds(timeSec);
			handSprite.GetComponent<Animator>().Stop();
			handSprite.GetComponent<Animator>().StopPlayback();
			hand.SetActive(false);
      
			done = true;
		}
		public bool isDone(){ return this.done; }
	}

	/// <summary>
	/// Follows the same sequence as DoMaoClick but plays the maoPoint clip.
	/// </summary>
	public class DoMaoPoint : Doable {
		private TutorialScript ts;
		private float timeSec;
		private GameObject obj;
		private bool done = false;
		private string objName = string.Empty;

		public DoMaoPoint(TutorialScript ts, GameObject obj, float timeSec){
			this.ts = ts;
			this.timeSec = timeSec;
			this.obj = obj;
		}
		public DoMaoPoint(TutorialScript ts, string objName, float timeSec){
			this.ts = ts;
			this.timeSec = timeSec;
			this.objName = objName;
		}

		public IEnumerator doThis(){
			if(obj == null){
				obj = GameObject.Find(objName);
			}
			GameObject hand = ts.hand;
			GameObject handSprite = ts.hand.transform.GetChild(0).GetChild(0).gameObject;
			hand.transform.position = obj.transform.position;
			hand.SetActive(true);
			yield return new WaitForSeconds(0.4f);
			handSprite.GetComponent<Animator>().PlayInFixedTime("maoPoint",-1,0.0f);
			yield return new WaitForSeconds(timeSec);
			handSprite.GetComponent<Animator>().Stop();
			handSprite.GetComponent<Animator>().StopPlayback();
			hand.SetActive(false);
      
			done = true;
		}
		public bool isDone(){ return done; }
	}

	/// <summary>
	/// Starts the next keyframe whenever none is running, and after the last one loads cenaJogo
	/// once.
	/// </summary>
	void Update () {
		if(!ended){
			if(!evalingKF) {
				StartCoroutine(evalStt());
			}
		}else{
			if(!redirToDesafios){
				redirToDesafios = true;
				SceneManager.LoadScene("cenaJogo");
			}
		}
	}

	/// <summary>
	/// Replaces the answer boxes with one new box per character. The boxes are named R1 to Rn and
	/// laid out left to right, 0.4 apart, at y 1.52 under respostaObject.
	/// </summary>
	private void spawnPalavraBoxes(char[] palavra){
		for(var i = awnserBoxes.Count - 1; i >= 0; i--) {
			// DestroyImmediate removes the old boxes at once. The R lookups in preenchePalavra
			// then find only the new boxes, not same-named boxes still waiting to be destroyed.
			UnityEngine.Object.DestroyImmediate(awnserBoxes[i]);  
		}
		awnserBoxes.Clear();
		int letterNumber = palavra.Length;
		int emptySpot = maxLetters - letterNumber - 2;
		// For n > 0 this equals -1.4 + 0.2 * (maxLetters - n - 2). For INSETO, n = 6 gives -1.0,
		// so the boxes sit at -1.0 through 1.0. For GRAVETO, n = 7 gives -1.2, and for ENTARDECER,
		// n = 10 gives -1.8.
		float xpos = -(1.4f * letterNumber) / letterNumber + (emptySpot * 0.2f);

		for(int i = 0; i < letterNumber; i++){
			GameObject cloneBox;
			cloneBox = (Instantiate(boxPrefab, new Vector3(0, 0, 0),Quaternion.identity) as Transform).gameObject;
			cloneBox.name = "R" + (i + 1);
			Debug.Log("Created box R" + (i + 1));
			cloneBox.transform.SetParent(respostaObject.transform);
			cloneBox.transform.localPosition = new Vector3(xpos, 1.52f, 0);
			cloneBox.GetComponent<BoxCollider>().enabled = false; //desabilita o collider de clique
			awnserBoxes.Add(cloneBox);
			xpos += 0.4f;
		}
	}

	/// <summary>
	/// Writes each character into the Text of L1, L2 and so on, in order. Slots beyond the string
	/// length keep their old letters. A string longer than the number of L objects makes Find
	/// return null, and the text assignment then throws.
	/// </summary>
	public void preenchePool(string strPool){
		char[] pool = strPool.ToCharArray();
		for(int i = 0; i < pool.Length; i++){
			GameObject goPool = GameObject.Find("L" + (i + 1) );
			goPool.GetComponent<Text>().text = string.Empty + pool[i];

		}
	}

	/// <summary>
	/// Records the word, rebuilds the boxes, then shows each character. For '0', g is hidden and y
	/// is shown with no letter; any other character shows g and writes the letter. For I0SET0,
	/// boxes R2 and R6 stay yellow and empty. An exception is logged and leaves the remaining boxes
	/// unfilled.
	/// </summary>
	public void preenchePalavra(string strPalavra){
		Debug.Log("Vai preencher a palavra " + strPalavra);
		try{
		char [] palavra = strPalavra.ToCharArray();
		palavraAtual = palavra;
		spawnPalavraBoxes(palavra);
		for(int i = 0; i < palavra.Length; i++){
			char ch = palavra[i];
			GameObject cloneBox = respostaObject.transform.FindChild("R" + (i+1)).gameObject;
			GameObject green = cloneBox.transform.FindChild("g").gameObject;
			GameObject yellow = cloneBox.transform.FindChild("y").gameObject;
			if(ch == '0'){
				green.SetActive(false);
				yellow.SetActive(true);
			}else{
				green.SetActive(true);
				yellow.SetActive(false);              
				cloneBox.GetComponent<Text>().text = string.Empty + palavra[i];
			}
		}
		}catch(Exception ex){
			Debug.LogException(ex);
		}
	}

	/// <summary>
	/// Finds each box of the last word by its full scene path and tints its g child green.
	/// preenchePalavra must have run first so that palavraAtual is set.
	/// </summary>
	public void showSuccess() {
		for(int i = 0; i < palavraAtual.Length; i++){
			GameObject cloneBox = GameObject.Find("Canvas/JogoPanel/foot/resposta/R" + (i+1)).gameObject;
			GameObject green = cloneBox.transform.FindChild("g").gameObject;
			green.GetComponent<SpriteRenderer>().color = Color.green;
		}
	}
}
