/*
 * Makes each teleporter try to spawn the shop portal, and can charge a lunar coin each time. Awake
 * binds two settings from the plugin's own config file. Start reads them, so Awake must run first.
 * If auto-buy is on, Start hooks TeleporterInteraction.Start: the game's own start logic runs,
 * then the portal flag is set, then coins may be deducted.
 */
using BepInEx;
using BepInEx.Configuration;
using RoR2;
using UnityEngine.Networking;

namespace AutoBuyShop {
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]

    public class AutoBuyShop : BaseUnityPlugin
    {
        #region Plugin Parameters
        /// <summary>
        /// A const may refer to one declared below it, so this resolves to
        /// "ExampleAuthor.AutoBuyShop".
        /// </summary>
        public const string PluginGUID = PluginAuthor + "." + PluginName;
        public const string PluginAuthor = "ExampleAuthor";
        public const string PluginName = "AutoBuyShop";
        public const string PluginVersion = "1.1.0";
        #endregion

        #region Config Variables
        public static ConfigEntry<bool> AutoBuyShopConfig { get; set; }
        public static ConfigEntry<bool> DeductLunarCoin { get; set; }
        #endregion

        #region Custom Config File
        private static ConfigFile CustomConfigFile { get; set; }

        #endregion

        #region Start, Update
        public void Awake() {
            Log.Init(Logger);

            // The true argument writes the file at once, so missing entries appear with their
            // defaults.
            CustomConfigFile = new ConfigFile(Paths.ConfigPath + "\\AutoBuyShop.cfg", true);
            AutoBuyShopConfig = CustomConfigFile.Bind(
                "Main",
                PluginName,
                true,
                "Set this value to true if you want the shop to automattically be purchased."
            );
            DeductLunarCoin = CustomConfigFile.Bind(
                "Main",
                "DeductLunarCoin",
                false,
                "If this value is set to true, auto buying the shop will deduct 1 lunar coin. Lunar coin will be deducted from Host in multiplayer."
            );

            Log.LogInfo("Awake done.");
        }

        public void Start() {
            // The setting is read only once, here, so changing it later neither adds nor removes
            // the hook.
            if(AutoBuyShopConfig.Value) {
                try
                {
                    On.RoR2.TeleporterInteraction.Start += (orig, self) =>
                    {
                        Log.LogInfo("Entered TeleporterInteraction Start");
                        // The original runs first, so the flag is set after the game's own start
                        // logic.
                        orig(self);
                        self.shouldAttemptToSpawnShopPortal = true;
                        Log.LogInfo("Shop should spawn now!");
                        if (DeductLunarCoin.Value)
                        {
                            foreach (var networkUser in NetworkUser.readOnlyInstancesList)
                            {
                                // The zero check skips users with no coins, and isLocalPlayer
                                // limits the charge to users owned by this game instance.
                                if (((NetworkBehaviour)networkUser).isLocalPlayer && networkUser.lunarCoins != 0)
                                {
                                    Log.LogMessage("Deducting 1 lunar coin.");
                                    networkUser.DeductLunarCoins(1);
                                }
                            }
                        }
                    };
                }
                catch (System.Exception error) {
                    // This only catches failures while the hook is registered, not exceptions
                    // thrown later inside the hook.
                    Logger.LogError(error.Message);
                }
            }
        }
        #endregion
    }
}
