// Example host: does BepInEx's and the game's part. Args: lunar coins, AutoBuyShop, DeductLunarCoin.
#:project ../src
using RoR2;
using Plugin = AutoBuyShop.AutoBuyShop;

var plugin = new Plugin();
plugin.Awake();
// Config values are overridden between Awake and Start; args[1] and args[2] must parse as true or
// false.
Plugin.AutoBuyShopConfig.Value = bool.Parse(args[1]);
Plugin.DeductLunarCoin.Value = bool.Parse(args[2]);
plugin.Start();
var host = new NetworkUser { isLocalPlayer = true, lunarCoins = uint.Parse(args[0]) };
NetworkUser.readOnlyInstancesList.Add(host);
// Each stage runs one teleporter Start; with deduction on, 2 starting coins should print 1, then
// 0.
for (var stage = 1; stage <= 2; stage++) {
    var teleporter = new TeleporterInteraction();
    teleporter.Start();
    System.Console.WriteLine($"Stage {stage}: shop portal {teleporter.shouldAttemptToSpawnShopPortal}, lunar coins {host.lunarCoins}");
}
