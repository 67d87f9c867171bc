// Plain stand-in for BepInEx, the game, Unity networking and the MonoMod hook.
using System;
using System.Collections.Generic;
using BepInEx.Logging;
using UnityEngine.Networking;

namespace BepInEx {
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency }
        public BepInDependency(string guid, DependencyFlags flags) { }
    }

    public static class Paths
    {
        public const string ConfigPath = "BepInEx/config";
    }

    public class BaseUnityPlugin
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }
}

namespace BepInEx.Logging {
    public class ManualLogSource
    {
        public void LogInfo(object data) { Console.WriteLine("[Info] " + data); }
        public void LogMessage(object data) { Console.WriteLine("[Message] " + data); }
        public void LogError(object data) { Console.WriteLine("[Error] " + data); }
    }
}

namespace BepInEx.Configuration {
    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    public class ConfigFile
    {
        public ConfigFile(string configPath, bool saveOnInit) { }
        /// <summary>
        /// Here Bind just returns an entry with the default; BepInEx also loads and saves it in the
        /// config file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) { return new ConfigEntry<T> { Value = defaultValue }; }
    }
}

namespace UnityEngine.Networking {
    public class NetworkBehaviour
    {
        public bool isLocalPlayer;
    }
}

namespace RoR2 {
    public class NetworkUser : NetworkBehaviour
    {
        public static readonly List<NetworkUser> readOnlyInstancesList = new List<NetworkUser>();
        public uint lunarCoins;
        public void DeductLunarCoins(uint count) { lunarCoins -= count; }
    }

    public class TeleporterInteraction
    {
        public bool shouldAttemptToSpawnShopPortal;
        public void Start() { On.RoR2.TeleporterInteraction.Start?.Invoke(self => { }, this); }
    }
}

namespace On.RoR2 {
    public static class TeleporterInteraction
    {
        public delegate void orig_Start(global::RoR2.TeleporterInteraction self);
        public delegate void hook_Start(orig_Start orig, global::RoR2.TeleporterInteraction self);
        /// <summary>
        /// A plain field in this stub; MonoMod HookGen makes it an event.
        /// </summary>
        public static hook_Start Start;
    }
}
