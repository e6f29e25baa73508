using UnityEngine;
using Soomla.Store;

/// <summary>
/// This class defines our game's economy, which includes virtual goods, virtual currencies
/// and currency packs and the mappings between them.
/// </summary>
public class SoomlaStoreAssets : IStoreAssets
{

    public int GetVersion() {
        return 0;
    }

    public VirtualCurrency[] GetCurrencies() {
        // The only currency; every good and pack below names it by GEMAS_CURRENCY_ITEM_ID, so that
        // id must match the one given to GEMAS_CURRENCY.
        return new VirtualCurrency[]{GEMAS_CURRENCY};
    }

    public VirtualGood[] GetGoods() {
        // Both are single-use goods paid in gems: 100 for a letter and 350 for a word.
        return new VirtualGood[] {PRE_LETRA, PRE_PALAVRA};
    }

    public VirtualCurrencyPack[] GetCurrencyPacks() {
        // Five packs in ascending size, each sold with real money through a MarketItem.
        return new VirtualCurrencyPack[]{PACK_800_GEMAS,
                                        PACK_1600_GEMAS,
                                        PACK_3500_GEMAS,
                                        PACK_5000_GEMAS,
                                        PACK_8000_GEMAS};
    }

    public VirtualCategory[] GetCategories() {
        // This returns an empty array, not null, so callers can iterate without a check.
        return new VirtualCategory[]{};
    }

    public LifetimeVG[] GetNonConsumableItems() {
        // Bought once at 0.99; its product id doubles as its item id.
        return new LifetimeVG[]{NO_ADDS_NONCONS};
    }

   

    // Item Definitions

    private const string NO_ADDS_NONCONS_PRODUCT_ID = "no_ads";
    /// <summary>
    /// Public because the goods and packs refer to the currency by this string.
    /// </summary>
    public const string GEMAS_CURRENCY_ITEM_ID = "currency_gemas";
    /// <summary>
    /// Each pack id is used both as the item id and as the MarketItem product id.
    /// </summary>
    private const string ID_PACK_800_GEMAS = "pacote_gemas_800";
    private const string ID_PACK_1600_GEMAS = "pacote_gemas_1600";
    private const string ID_PACK_3500_GEMAS = "pacote_gemas_3500";
    private const string ID_PACK_5000_GEMAS = "pacote_gemas_5000";
    private const string ID_PACK_8000_GEMAS = "pacote_gemas_8000";
    private const string ID_LETRA = "preenche_letra";
    private const string ID_PALAVRA = "preenche_palavra";

    //Non Consumable
    public static LifetimeVG NO_ADDS_NONCONS = new LifetimeVG(
        "No Ads", // name
        "Compra versão sem ADs do jogo.", // description
        NO_ADDS_NONCONS_PRODUCT_ID, //item id
        new PurchaseWithMarket(new MarketItem(NO_ADDS_NONCONS_PRODUCT_ID, 0.99)));

    //Virtual Good Definitions

    public static VirtualGood PRE_LETRA = new SingleUseVG(
        "Preenche Letra",                             // name
        "Preenche uma letra da palavra atual por 40 gemas",         // description
        ID_LETRA,    // item id
        new PurchaseWithVirtualItem(GEMAS_CURRENCY_ITEM_ID, 100));  // the way this virtual item is purchased

    /// <summary>
    /// The goods name the currency by its const id instead of GEMAS_CURRENCY, so they do not depend
    /// on static fields being initialized in textual order.
    /// </summary>
    public static VirtualGood PRE_PALAVRA = new SingleUseVG(
        "Preenche Palavra",                             // name
        "Preenche uma palavra do desafio atual por 400 gemas",         // description
        ID_PALAVRA,    // item id
        new PurchaseWithVirtualItem(GEMAS_CURRENCY_ITEM_ID, 350));  // the way this virtual item is purchased


    //Virtual Currencies
    public static VirtualCurrency GEMAS_CURRENCY = new VirtualCurrency(
        "Gemas",                        // name
        "",                             // description
        GEMAS_CURRENCY_ITEM_ID          // item id
        );


    //Virtual Currency Packs (Purchasable with real money)

    public static VirtualCurrencyPack PACK_800_GEMAS = new VirtualCurrencyPack(
        "800 gemas",                                   // name
        "Pacote de 800 gemas",                // description
        ID_PACK_800_GEMAS,                            // item id
        800,                                        // number of currencies in the pack
        GEMAS_CURRENCY_ITEM_ID,                                 // the currency associated with this pack
        new PurchaseWithMarket(new MarketItem(ID_PACK_800_GEMAS, 4.90))); // real money purchase associated with this pack

    /// <summary>
    /// 1600 gems at 7.90 is about 203 gems per price unit, against about 163 for the 800 pack at
    /// 4.90.
    /// </summary>
    public static VirtualCurrencyPack PACK_1600_GEMAS = new VirtualCurrencyPack(
        "1600 gemas",                                   // name
        "Pacote de 1600 gemas",                // description
        ID_PACK_1600_GEMAS,                            // item id
        1600,                                        // number of currencies in the pack
        GEMAS_CURRENCY_ITEM_ID,                                 // the currency associated with this pack
        new PurchaseWithMarket(new MarketItem(ID_PACK_1600_GEMAS, 7.90))); // real money purchase associated with this pack

    /// <summary>
    /// About 235 gems per price unit (3500 / 14.90).
    /// </summary>
    public static VirtualCurrencyPack PACK_3500_GEMAS = new VirtualCurrencyPack(
        "3500 gemas",                                   // name
        "Pacote de 3500 gemas",                // description
        ID_PACK_3500_GEMAS,                            // item id
        3500,                                        // number of currencies in the pack
        GEMAS_CURRENCY_ITEM_ID,                                 // the currency associated with this pack
        new PurchaseWithMarket(new MarketItem(ID_PACK_3500_GEMAS, 14.90))); // real money purchase associated with this pack

    /// <summary>
    /// About 251 gems per price unit (5000 / 19.90).
    /// </summary>
    public static VirtualCurrencyPack PACK_5000_GEMAS = new VirtualCurrencyPack(
        "5000 gemas",                                   // name
        "Pacote de 5000 gemas",                // description
        ID_PACK_5000_GEMAS,                            // item id
        5000,                                        // number of currencies in the pack
        GEMAS_CURRENCY_ITEM_ID,                                 // the currency associated with this pack
        new PurchaseWithMarket(new MarketItem(ID_PACK_5000_GEMAS, 19.90))); // real money purchase associated with this pack

    /// <summary>
    /// About 268 gems per price unit (8000 / 29.90), the best rate of the five.
    /// </summary>
    public static VirtualCurrencyPack PACK_8000_GEMAS = new VirtualCurrencyPack(
        "8000 gemas",                                   // name
        "Pacote de 8000 gemas",                // description
        ID_PACK_8000_GEMAS,                            // item id
        8000,                                        // number of currencies in the pack
        GEMAS_CURRENCY_ITEM_ID,                                 // the currency associated with this pack
        new PurchaseWithMarket(new MarketItem(ID_PACK_8000_GEMAS, 29.90))); // real money purchase associated with this pack
}
