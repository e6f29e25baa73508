/*
 * Exercises scene scripts on objects built by path: the tutorial running through to the game
 * scene, image zoom with the back button and Escape, a button's click effect with sound and a
 * delayed scene change, muting and unmuting, and the tutorial panel. The constructor resets Cena
 * before each test. Time advances only through Engine.Frame, Click, Press, Run and Cena.RunUntil,
 * and the tests then read scene names and component state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class EngineJobsTests {

	public EngineJobsTests() {
		Cena.Reset();
	}

	static string Nome() {
		return SceneManager.GetActiveScene().name;
	}

	[Fact]
	public void TutorialVaiAteOFimEAbreOJogo() {
		const string j = "Canvas/JogoPanel/";
		var t = Cena.Add<TutorialScript>("Tutorial");
		t.expAfirma = Cena.Obj("Canvas/afirma");
		t.expDuvida = Cena.Obj("Canvas/duvida");
		t.expExplica = Cena.Obj("Canvas/explica");
		t.hand = Cena.Obj("Canvas/mao");
		Cena.Add<Animator>("Canvas/mao/a/s");
		t.panel = Cena.Obj("Canvas/panel");
		t.panel.AddComponent<RectTransform>();
		t.panel.AddComponent<Animator>();
		Cena.Add<Text>("Canvas/panel/fala");
		t.panelLoja = Cena.Obj("Canvas/loja");
		t.panelJogo = Cena.Obj(j.TrimEnd('/'));
		t.respostaObject = Cena.Obj(j + "foot/resposta");
		// This object is passed to the tutorial as boxPrefab, with a Text, a collider and the
		// child objects g and y.
		var box = Cena.Obj("box");
		box.AddComponent<Text>();
		box.AddComponent<BoxCollider>();
		Cena.Add<SpriteRenderer>("box/g");
		Cena.Obj("box/y");
		t.boxPrefab = box.transform;
		// Fourteen letter slots, L1 to L14, match the fourteen pool letters asserted at the end.
		for (int i = 1; i <= 14; i++) {
			Cena.Add<Text>(j + "foot/pool/L" + i);
		}
		var img = j + "centro/moldura/desafio";
		Cena.Add<ZoomImgScript>(img);
		Cena.Add<Animator>(img);
		Cena.Add<SpriteRenderer>(img);
		Cena.Add<BoxCollider>(img);
		// These objects are created only so that they exist in the scene.
		foreach (var o in new[] { "Canvas/gems/gems", j + "centro/moldura/facebook", j + "foot/btCompraLetra", j + "foot/btCompraCompletar" }) {
			Cena.Obj(o);
		}

		// Allows up to 200 seconds of game time, which is 10,000 frames at 0.02 each, for the
		// tutorial to reach cenaJogo.
		Assert.True(Cena.RunUntil(() => Nome() == "cenaJogo", 200));
		var r = t.respostaObject.transform;
		// Joining the child texts in child order checks both the letters and their order.
		Assert.Equal("ENTARDECER", string.Concat(Enumerable.Range(0, r.childCount).Select(i => r.GetChild(i).GetComponent<Text>().text)));
		Assert.Equal("AIDBSZLVOXPUTG", string.Concat(Enumerable.Range(1, 14).Select(i => Cena.Obj(j + "foot/pool/L" + i).GetComponent<Text>().text)));
	}

	[Fact]
	public void ZoomEVoltar() {
		var img = Cena.Add<BoxCollider>("Canvas/img").gameObject;
		var z = img.AddComponent<ZoomImgScript>();
		img.AddComponent<Animator>();
		var sr = img.AddComponent<SpriteRenderer>();
		var back = Cena.Add<BoxCollider>("Canvas/back").gameObject;
		back.AddComponent<ChangeSceneOnClickScript>().nextSceneName = "cenaMenu";
		Cena.Add<BackButtonScript>("Controle");
		Engine.Frame();

		Engine.Click(img);
		Engine.Run(1);
		// While zoomed, the image draws at sorting order 30 and the back button's collider is off.
		Assert.True(z.isZoomed());
		Assert.Equal(30, sr.sortingOrder);
		Assert.False(back.GetComponent<BoxCollider>().enabled);
		Engine.Click(back);
		Engine.Run(1);
		// Because the back collider is disabled, the click on back changes no scene.
		Assert.Equal("", Nome());

		Engine.Click(img);
		Engine.Run(1);
		// A second click unzooms, restoring sorting order 26 and the back collider.
		Assert.False(z.isZoomed());
		Assert.Equal(26, sr.sortingOrder);
		Assert.True(back.GetComponent<BoxCollider>().enabled);

		Engine.Click(img);
		Engine.Run(1);
		Engine.Press(KeyCode.Escape);
		Engine.Run(1);
		// Escape while zoomed only unzooms and does not leave the scene.
		Assert.False(z.isZoomed());
		Assert.Equal("", Nome());
		// With nothing zoomed, Escape loads cenaMenu, and one frame applies the load.
		Engine.Press(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("cenaMenu", Nome());
	}

	[Fact]
	public void BotaoMexeTocaEMudaDeCenaDepoisDoAtraso() {
		var bt = Cena.Add<BoxCollider>("Canvas/bt").gameObject;
		bt.transform.position = new Vector3(1, 1, 0);
		bt.AddComponent<ButtonClickEffectScript>();
		var cs = bt.AddComponent<ChangeSceneOnClickScript>();
		cs.nextSceneName = "cenaJogo";
		cs.delay = 0.5f;
		var som = bt.AddComponent<SoundOnClickScript>();
		som.sound = new AudioClip();
		Engine.Frame();

		Engine.Click(bt);
		Engine.Click(bt);
		// After two quick clicks the button sits one step off, at (1.05, 0.95), compared to three
		// decimal places.
		Assert.Equal(1.05f, bt.transform.position.x, 3);
		Assert.Equal(0.95f, bt.transform.position.y, 3);
		var a = bt.GetComponent<AudioSource>();
		Assert.True(a.isPlaying);
		Assert.Same(som.sound, a.clip);
		Engine.Run(0.3f);
		// At 0.3 s the button is back at (1, 1) and the scene is unchanged. At 0.6 s the 0.5 s
		// delay has passed and cenaJogo is loaded.
		Assert.Equal(1f, bt.transform.position.x, 3);
		Assert.Equal(1f, bt.transform.position.y, 3);
		Assert.Equal("", Nome());
		Engine.Run(0.3f);
		Assert.Equal("cenaJogo", Nome());
	}

	[Fact]
	public void MudoEDepoisVolumeDeAntes() {
		var slider = Cena.Add<Slider>("Canvas/VolumeSlider");
		var off = Cena.Add<BoxCollider>("Canvas/off").gameObject;
		var on = Cena.Add<BoxCollider>("Canvas/on").gameObject;
		var offS = off.AddComponent<TurnSoundOffScript>();
		var onS = on.AddComponent<TurnSoundOnScript>();
		offS.enSprite = new Sprite();
		onS.dsSprite = new Sprite();
		off.AddComponent<SpriteRenderer>().sprite = offS.enSprite;
		on.AddComponent<SpriteRenderer>().sprite = onS.dsSprite;
		// Volume and slider both start at 0.7, so unmuting can be checked to restore that exact
		// value.
		AudioListener.volume = slider.value = 0.7f;
		Engine.Frame();

		Engine.Click(off);
		Assert.Equal(0f, AudioListener.volume);
		// Muting sets the volume to 0 and disables the slider, and unmuting undoes both.
		Assert.False(slider.enabled);
		Engine.Click(on);
		Assert.Equal(0.7f, AudioListener.volume);
		Assert.True(slider.enabled);
	}

	[Fact]
	public void PainelDoTutorialMostraEEsconde() {
		var p = Cena.Add<TutoPanelScript>("Canvas/tuto");
		var t = Cena.Add<Text>("Canvas/tuto/fala");
		Engine.Frame();
		// The panel must hide, and showPanel must show it again with the given speech text.
		p.hidePanel();
		Assert.False(p.gameObject.activeSelf);
		p.showPanel("Oi");
		Assert.True(p.gameObject.activeSelf);
		Assert.Equal("Oi", t.text);
	}
}
