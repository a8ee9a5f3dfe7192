/*
 * Starts the Soomla store through a SoomlaEventHandler whose masterMoteSpawner is a prefab
 * carrying a PlayMakerFSM. The tests check the currency pack amounts, the price labels written by
 * GetLocalizedPrice, and that one purchase event makes a single spawner clone holding the pack's
 * mote count. Every test begins from the state built in the constructor.
 */
using System.Linq;
using Soomla.Store;
using TMPro;
using UnityEngine;
using Xunit;

public class StoreTests
{
    readonly GameObject spawner;

    public StoreTests()
    {
        World.New();
        // The spawner is a prefab, not a scene object, so FindObjectsOfType below finds only the
        // clone made by a purchase.
        spawner = Host.NewPrefab("MoteSpawner");
        spawner.AddComponent<PlayMakerFSM>();
        World.Obj("StoreHandler").AddComponent<SoomlaEventHandler>().masterMoteSpawner = spawner;
        Host.Step();
    }

    static TextMeshPro Label(string productId)
    {
        GameObject go = World.Obj("price " + productId);
        TextMeshPro text = go.AddComponent<TextMeshPro>();
        text.text = "-";
        go.AddComponent<GetLocalizedPrice>().productID = productId;
        return text;
    }

    [Fact]
    public void TheStoreStartsFromTheGamesAssetsAndPricesShowBuy()
    {
        Assert.True(SoomlaStore.Initialized && SoomlaStore.IabServiceStarted);
        Assert.Equal(new[] { 10, 30, 50, 100, 300, 5 }, StoreInfo.CurrencyPacks.Select(p => p.CurrencyAmount));
        TextMeshPro known = Label(SoomlaStoreAssets.BUY_STARS_3_ID), unknown = Label("unknown.product");
        Host.Step();
        Assert.Equal("BUY", known.text);
        // An unknown product id leaves the label's text as it was.
        Assert.Equal("-", unknown.text);
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void AReportedPurchaseMakesOneMoteSpawnerWithThePacksCount()
    {
        // A second handler is added. After the step only one SoomlaEventHandler remains, and the
        // purchase still makes a single spawner.
        World.Obj("StoreHandler 2").AddComponent<SoomlaEventHandler>().masterMoteSpawner = spawner;
        Host.Step();
        StoreEvents.OnItemPurchased(StoreInfo.GetPurchasableItemWithProductId(SoomlaStoreAssets.BUY_STARS_5_ID), "");
        PlayMakerFSM[] made = Object.FindObjectsOfType<PlayMakerFSM>();
        Assert.Single(made);
        // The 5-star pack sets motesToSpawn to 5 on the clone's FSM, and the clone is sent
        // activate.
        Assert.Equal(5, made[0].FsmVariables.GetFsmInt("motesToSpawn").Value);
        Assert.Equal(new[] { "activate" }, made[0].sentEvents);
        Assert.Single(Object.FindObjectsOfType<SoomlaEventHandler>());
    }
}
