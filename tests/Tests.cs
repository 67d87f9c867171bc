/*
 * Drives the plugin through the stub hook: each test registers players, starts the plugin, runs
 * one teleporter Start and checks the portal flag or coin counts; xUnit builds a fresh instance
 * per test, so the constructor resets shared static state.
 */
#:package xunit.v3@3.2.2
#:project ../src
using RoR2;
using Xunit;
using Plugin = AutoBuyShop.AutoBuyShop;

public class AutoBuyShopTests
{
    private readonly Plugin plugin = new Plugin();

    public AutoBuyShopTests() {
        // Otherwise a hook left by an earlier test would also run.
        On.RoR2.TeleporterInteraction.Start = null;
        NetworkUser.readOnlyInstancesList.Clear();
        plugin.Awake();
    }

    private bool SpawnsShopPortal(params NetworkUser[] users) {
        NetworkUser.readOnlyInstancesList.AddRange(users);
        plugin.Start();
        var teleporter = new TeleporterInteraction();
        teleporter.Start();
        return teleporter.shouldAttemptToSpawnShopPortal;
    }

    [Fact]
    public void DefaultsSpawnTheShopPortalAndTakeNoCoin() {
        var host = new NetworkUser { isLocalPlayer = true, lunarCoins = 3 };
        Assert.True(SpawnsShopPortal(host));
        Assert.Equal(3u, host.lunarCoins);
    }

    [Fact]
    public void DeductLunarCoinTakesOneFromEachLocalPlayerThatHasAny() {
        Plugin.DeductLunarCoin.Value = true;
        var host = new NetworkUser { isLocalPlayer = true, lunarCoins = 3 };
        var broke = new NetworkUser { isLocalPlayer = true };
        var remote = new NetworkUser { lunarCoins = 3 };
        SpawnsShopPortal(host, broke, remote);
        // broke stays 0 instead of wrapping through the uint subtraction; remote is not local, so
        // it keeps 3.
        Assert.Equal((2u, 0u, 3u), (host.lunarCoins, broke.lunarCoins, remote.lunarCoins));
    }

    [Fact]
    public void AutoBuyShopOffLeavesTheFlagFalse() {
        Plugin.AutoBuyShopConfig.Value = false;
        Assert.False(SpawnsShopPortal());
    }
}
