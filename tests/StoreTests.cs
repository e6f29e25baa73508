/*
 * Tests the store screens against a local GameServer. The constructor resets the engine, starts
 * the server, points SaveManager at it and adds the store event handler before one frame. The
 * tests flip the static Billing flags to let a purchase through and read Billing.Started to see
 * whether billing is running.
 */
using System;
using System.Net.Http;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : IDisposable {

	const string G = SoomlaStoreAssets.GEMAS_CURRENCY_ITEM_ID;
	GameServer server = new GameServer();

	public StoreTests() {
		Cena.Reset();
		server.Start();
		SaveManager.getInstance().urlBase = server.UrlBase;
		Cena.Add<SoomlaStoreEventHandler>("Loja");
		Engine.Frame();
	}

	public void Dispose() {
		server.Stop();
	}

	[Fact]
	public void PacoteMostraOPrecoESoOPagoDaAsGemas() {
		var b = Cena.Obj("Canvas/b800");
		var preco = Cena.Add<Text>("Canvas/b800/preco");
		b.AddComponent<BoxCollider>();
		b.AddComponent<Buy800Gemas>();
		Engine.Frame();
		// The package price is shown after one frame.
		Assert.Equal("4.90", preco.text);
		Engine.Click(b);
		// Without payment, the click grants nothing.
		Assert.Equal(0, StoreInventory.GetItemBalance(G));
		Billing.Paid = true;
		try {
			Engine.Click(b);
		} finally {
			Billing.Paid = false;
		}
		Assert.Equal(800, StoreInventory.GetItemBalance(G));
	}

	[Fact]
	public void SaldoMostradoEEnviadoAoServidor() {
		// Registers Facebook id 7 directly over HTTP with 0 gems, so the server has an account to
		// receive balance updates.
		new HttpClient().GetStringAsync(server.UrlBase + "game-cadastro.php?fbid=7&username=a&email=a@b.c&avatar=a&gems=0").Wait();
		SaveManager.getInstance().setIsFacebook(true, "7");
		var t = Cena.Add<Text>("Canvas/gemas");
		Cena.Add<GemsUpdater>("Canvas/gemas");
		Engine.Frame();
		Assert.Equal("0", t.text);
		StoreInventory.GiveItem(G, 500);
		// The text changes with no frame in between, so it follows balance changes as they happen.
		Assert.Equal("500", t.text);
		// The server copy is updated asynchronously, so frames are polled until it matches, first
		// at 500 and then at 300.
		Assert.True(Cena.RunUntil(() => server.GetGems("7") == 500));
		StoreInventory.TakeItem(G, 200);
		Assert.Equal("300", t.text);
		Assert.True(Cena.RunUntil(() => server.GetGems("7") == 300));
	}

	[Fact]
	public void LauncherECloseLigamEDesligamOFaturamento() {
		Cena.Add<SoomlaStoreLauncher>("Menu");
		var fechar = Cena.Add<BoxCollider>("Menu/fechar").gameObject;
		Cena.Add<SoomlaStoreClose>("Menu/fechar");
		Engine.Frame();
		// The launcher starts billing on the first frame, and clicking the close object stops it.
		Assert.True(Billing.Started);
		Engine.Click(fechar);
		Assert.False(Billing.Started);
	}
}
