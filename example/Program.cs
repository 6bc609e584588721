// Plays the engine's part: sets up the scene as Unity would load it, then calls each job once.
using System;
using System.Collections.Generic;
using System.Linq;
using Ragdoll.Upgrades;
using UnityEngine;

// The upgrade enums declare no members, so values come from casts; a literal 0 converts to any
// enum without one.
WeaponType sword = 0, axe = (WeaponType)1;
WeaponUpgradeField damage = 0;
ShieldType wooden = 0, iron = (ShieldType)1;

// The scene: singletons get their Awake through AddComponent.
GlobalController global = new GameObject("GlobalController").AddComponent<GlobalController>();
// Set after AddComponent, whose Awake has already made this object the static instance; the share
// texts end with this link text.
global.gameSettings = new GameSettings { facebookLinkText = "Play with me: facebook.example/ragdoll" };
AudioManager audio = new GameObject("AudioManager").AddComponent<AudioManager>();
audio.audioFiles.achievementAudio = new AudioClip { name = "achievement" };
// The AudioSource takes the name of its GameObject, so the achievement sound prints as played by
// "UI mixer".
audio.uiMixerSource = new GameObject("UI mixer").AddComponent<AudioSource>();
// Level 2 matches the only bot template below, so SetBotSettings has a template to copy.
new GameObject("PlayerGlobalSettings").AddComponent<PlayerGlobalSettings>().botLevel = 2;
// The lists that the bot upgrades are written into; this reference is kept so they can be printed
// afterwards.
PlayerUpgrades other = new GameObject("UpgradesData").AddComponent<UpgradesData>().otherPlayer;

WeaponUpgradeTier Tier(float value)
{
    WeaponUpgradeTier tier = new WeaponUpgradeTier();
    tier.fields.Add(new UpgradeFieldValue<WeaponUpgradeField> { field = damage, value = value });
    return tier;
}
// Builds a weapon whose damage scales with the tier: Weapon(axe, 15) gives 15, 30 and 45.
WeaponUpgradeSetting Weapon(WeaponType type, float value)
{
    return new WeaponUpgradeSetting { type = type, tier1 = Tier(value), tier2 = Tier(value * 2), tier3 = Tier(value * 3) };
}

ShieldUpgradeSetting shield = new ShieldUpgradeSetting { type = wooden, tier1 = new ShieldUpgradeTier(), tier2 = new ShieldUpgradeTier(), tier3 = new ShieldUpgradeTier() };
BonusUpgradeSetting bonus = new BonusUpgradeSetting { type = 0, tier1 = new BonusUpgradeTier(), tier2 = new BonusUpgradeTier(), tier3 = new BonusUpgradeTier() };
// The level 2 template holds only a sword, at 50, 100 and 150; the matching test expects
// SetBotSettings to replace just the entry of the same type, so the axe stays at 15.
PlayerUpgrades botLevel2 = new PlayerUpgrades();
botLevel2.weaponUpgrades.Add(Weapon(sword, 50));
UpgradeSettings upgrades = new UpgradeSettings
{
    name = "UpgradeSettings",
    weaponUpgrades = new[] { Weapon(sword, 10), Weapon(axe, 15) },
    shieldUpgrades = new[] { shield },
    bonusUpgrades = new[] { bonus },
    botUpgrades = new List<BotUpgradeTemplate> { new BotUpgradeTemplate { level = 2, settings = botLevel2 } },
    weaponFieldImages = new List<WeaponFieldImage> { new WeaponFieldImage { type = damage, image = new Sprite { name = "damage icon" }, description = "Damage dealt per hit" } },
    bonusFieldImages = new List<BonusFieldImage> { new BonusFieldImage { image = new Sprite { name = "bonus icon" }, description = "Bonus duration" } },
    shieldFieldImages = new List<ShieldFieldImage> { new ShieldFieldImage { image = new Sprite { name = "shield icon" }, description = "Blocked damage" } }
};
other.weaponUpgrades.AddRange(new[] { Weapon(sword, 10), Weapon(axe, 15) });
other.shieldUpgrades.Add(shield);
other.bonusUpgrades.Add(bonus);

Notifications notifications = new Notifications
{
    shareWinText = new[] { "I won a ragdoll fight!", "Nobody can stop me!" },
    shareLoseText = new[] { "I lost this time." },
    chestReady = "Your chest is ready to open",
    dailyQuestReady = "A new daily quest is waiting",
    rouletteReady = "The roulette is ready to spin"
};
ShieldEffects effects = new ShieldEffects
{
    shieldEffects = new[] { new ShieldEffects.Effects { type = wooden, shield = new GameObject("Wooden shield effect") }, new ShieldEffects.Effects { type = iron, shield = new GameObject("Iron shield effect") } }
};

// The jobs.
upgrades.SetBotSettings();
// Tier adds exactly one field, so fields[0] always exists; the expected output is sword 50 and axe
// 15.
Console.WriteLine("Bot weapons after SetBotSettings (level 2): " + string.Join(", ", other.weaponUpgrades.ConvertAll(w => w.type + " tier1 damage " + w.tier1.fields[0].value)));
Console.WriteLine("Bot shields: " + other.shieldUpgrades.Count + ", bonuses: " + other.bonusUpgrades.Count);
Console.WriteLine("Weapon field 0: " + upgrades.GetTypeImage(damage).name + ", \"" + upgrades.GetTypeDesc(damage) + "\"");
Console.WriteLine("Bonus field 0: " + upgrades.GetTypeImage((BonusUpgradeField)0).name + ", \"" + upgrades.GetTypeDesc((BonusUpgradeField)0) + "\"");
Console.WriteLine("Shield field 0: " + upgrades.GetTypeImage((ShieldUpgradeField)0).name + ", \"" + upgrades.GetTypeDesc((ShieldUpgradeField)0) + "\"");
// Axe tier3 is 15 * 3 = 45; for a type with no entry the tests expect a fresh setting whose tiers
// are null, so "null" prints.
Console.WriteLine("GetUpgradeSettings(axe) tier3 damage: " + upgrades.GetUpgradeSettings(axe).tier3.fields[0].value + "; unknown type gives tier1 " + (upgrades.GetUpgradeSettings((WeaponType)9).tier1 == null ? "null" : "set"));
// Tier indices start at 0, so 0..2 read tier1..tier3 and 3 is out of range: expected 15, 30, 45,
// 0.
Console.WriteLine("GetTierEndValue(axe, damage, 0..3): " + string.Join(", ", new[] { 0, 1, 2, 3 }.Select(t => upgrades.GetTierEndValue(axe, damage, t))));
// Index 1 is tier2 with its single field; index 3 yields a tier with no fields, so 1 and 0 print.
Console.WriteLine("GetTierData(sword, 1) fields: " + upgrades.GetTierData(sword, 1).fields.Count + "; tier 3 fields: " + upgrades.GetTierData(sword, 3).fields.Count);
// The share text is the message, a blank line and the link text, so its newlines are escaped to
// keep the printout on one line.
Console.WriteLine("Share win text: " + notifications.GetShareWinText().Replace("\n", "\\n"));
Console.WriteLine("Share lose text: " + notifications.GetShareLoseText().Replace("\n", "\\n"));
// Each call schedules its reminder that many minutes from now on
// GlobalController.instance.notifications, in call order.
notifications.ChestNotification(60);
notifications.QuestNotification(240);
notifications.RouletteReady(5);
foreach (LocalNotifications.Scheduled scheduled in global.notifications.scheduled)
{
    Console.WriteLine("Notification due " + scheduled.dueTime.ToString("yyyy-MM-dd HH:mm") + ": " + scheduled.message);
}
new GameObject("Achievement popup").AddComponent<PlayAchievementSound>().PlaySound();
GameObject shockwave = new GameObject("Game over shockwave");
shockwave.AddComponent<GameOverSWCallBack>();
// The listener must be added before SendMessage, since a broadcast only reaches listeners already
// registered.
Messenger.AddListener("gameOverSW", () => Console.WriteLine("gameOverSW heard: the game over screen opens"));
// SendMessage finds the private OnParticleSystemStopped by reflection, and that method broadcasts
// "gameOverSW".
shockwave.SendMessage("OnParticleSystemStopped");
// GetMainEffect returns the shield GameObject of the matching entry, or null when none matches, as
// for type 5 here.
Console.WriteLine("Main effect for iron shield: " + effects.GetMainEffect(x => x.type == iron).name + "; for shield type 5: " + (effects.GetMainEffect(x => x.type == (ShieldType)5) == null ? "null" : "found"));
