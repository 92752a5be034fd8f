/*
 * LoadShop saves sku1 to sku8 under the AndroidInApp keys, reloads level 0 so the shop starts with
 * them, and runs one frame. Each test then marks SKUs paid with OpenIAB.MarkPaidForTest and calls
 * purchaseProd with a product number. It checks currency, saved flags, label texts, button states
 * or a reload of the level. Coin packs use the same number for product and SKU, but product 7 is
 * paid through sku6, 8 through sku7 and 9 through sku8.
 */
using OnePF;
using setup;
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>Level 0 with the SKUs sku1 to sku8 saved for the Store, after the shop's Start.</summary>
    static void LoadShop()
    {
        Game.Load();
        for (int i = 1; i <= 8; i++) PlayerPrefs.SetString("AndroidInApp" + i, "sku" + i);
        // Game.Load has already loaded the level with nothing saved, so the level is loaded again
        // to start the shop with these SKUs.
        Application.LoadLevel(0);
        Game.Frames(1);
    }

    [Fact]
    public void PaidCoinPackAddsItsCoinsSavesAndShowsThem()
    {
        LoadShop();
        int coins = Shared.Instance.currency;
        OpenIAB.MarkPaidForTest("sku3");
        Level.Shop.purchaseProd(3);

        // Product 3 is expected to add 120000 coins to whatever total the level started with.
        Assert.Equal(coins + 120000, Shared.Instance.currency);
        Assert.Equal(coins + 120000, PlayerPrefs.GetInt("currency"));
        string shown = (coins + 120000).ToString();
        Assert.Equal(new[] { shown, shown, shown }, new[] { Level.Shop.l1.text, Level.Shop.l2.text, Level.Shop.l3.text });
    }

    [Fact]
    public void UnpaidPurchaseOrOneOfAnotherSkuGrantsNothing()
    {
        LoadShop();
        int coins = Shared.Instance.currency;
        Level.Shop.purchaseProd(2);
        // A late answer for another pack than the one asked for.
        OpenIABEventManager.purchaseSucceededEvent(new Purchase { Sku = "sku1" });

        Assert.Equal(coins, Shared.Instance.currency);
        // Game.Load deleted every saved value, so an absent key shows that nothing was saved.
        Assert.False(PlayerPrefs.HasKey("currency"));
        // A null label text shows that the coin labels were never written.
        Assert.Null(Level.Shop.l1.text);
    }

    [Fact]
    public void UnlockAllUnlocksEveryCarRemovesAdsAndReloadsLevel0()
    {
        LoadShop();
        InApp shop = Level.Shop;
        OpenIAB.MarkPaidForTest("sku6");
        shop.purchaseProd(7);

        Assert.Equal(1, PlayerPrefs.GetInt("unlock"));
        Assert.Equal(1, PlayerPrefs.GetInt("removeAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car07Unlocked"));
        Game.Frames(1);
        // After one frame, a new shop instance stands for the reloaded level.
        Assert.NotSame(shop, Level.Shop);
    }

    [Fact]
    public void RemoveAdsTurnsTheAdsButtonOff()
    {
        LoadShop();
        OpenIAB.MarkPaidForTest("sku7");
        Level.Shop.purchaseProd(8);

        Assert.Equal(1, PlayerPrefs.GetInt("removeAds"));
        Assert.False(Level.Shop.AdsBt.enabled);
    }

    [Fact]
    public void MultiplierTurnsOnAndItsButtonFadesOutAtOnce()
    {
        LoadShop();
        OpenIAB.MarkPaidForTest("sku8");
        Level.Shop.purchaseProd(9);
        Game.Frames(1);

        Assert.Equal(1, PlayerPrefs.GetInt("multiplier"));
        Assert.False(Level.Shop.multiplierBt.enabled);
        // Alpha is already 0 after a single frame, which makes the fade count as immediate.
        Assert.Equal(0f, Level.Shop.multiplierBt.GetComponent<UIPanel>().alpha);
    }

    [Fact]
    public void RestoreGrantsOwnedUnlockAllAndRemoveAdsButNoCoins()
    {
        LoadShop();
        OpenIAB.MarkPaidForTest("sku1");
        OpenIAB.MarkPaidForTest("sku6");
        OpenIAB.MarkPaidForTest("sku7");
        Level.Shop.purchaseProd(1);
        Level.Shop.purchaseProd(8);
        Level.Shop.purchaseProd(7);
        // The frame lets the reload started by unlock-all happen before the saved values are
        // wiped.
        Game.Frames(1);
        // Wiping the saved values leaves the restore as the only source of the flags checked
        // below.
        PlayerPrefs.DeleteAll();
        int coins = Shared.Instance.currency;

        Level.Shop.purchaseProd(6);

        Assert.Equal(1, PlayerPrefs.GetInt("unlock"));
        Assert.Equal(1, PlayerPrefs.GetInt("removeAds"));
        Assert.Equal(1, PlayerPrefs.GetInt("Car01Unlocked"));
        Assert.False(Level.Shop.AdsBt.enabled);
        // The restore does not grant again the coin pack bought earlier.
        Assert.Equal(coins, Shared.Instance.currency);
        Assert.False(PlayerPrefs.HasKey("currency"));
    }

    [Fact]
    public void SettingsAreSavedSetOnTheStoreAndReadBackWhenItIsEnabled()
    {
        Game.Load();
        Setup settings = ScriptableObject.CreateInstance<Setup>();
        Assert.Equal("market://details?id=YOUR_ID", Setup.getAndroidURL());

        settings.SetAndroidURL("market://details?id=cars");
        Assert.Equal("market://details?id=cars", PlayerPrefs.GetString("AndroidURL"));
        Assert.Equal("market://details?id=cars", Setup.getAndroidURL());
        Assert.Equal("market://details?id=cars", GameObject.Find("DoNotEdit").GetComponent<Store>().AndroidURL);

        Application.LoadLevel(0);
        // The value set on the Store survives the reload of level 0.
        Assert.Equal("market://details?id=cars", GameObject.Find("DoNotEdit").GetComponent<Store>().AndroidURL);
    }
}
