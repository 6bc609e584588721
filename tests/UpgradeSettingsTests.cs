/*
 * Checks the UpgradeSettings lookups with xUnit facts built on small helper settings whose values
 * show which entry and which tier they came from. Each helper puts its value into one chosen tier,
 * so an assertion shows both which entry was found and which tier index was read. The assembly
 * attribute turns off parallel runs for the whole assembly, since these facts and the others swap
 * static singletons such as PlayerGlobalSettings.Instance and GlobalController.instance.
 */
using System.Collections.Generic;
using System.Linq;
using Ragdoll.Upgrades;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class UpgradeSettingsTests
{
    /// <summary>
    /// Static readonly because the enums have no members; 0 converts implicitly, and other values
    /// need a cast.
    /// </summary>
    static readonly WeaponType Sword = 0, Axe = (WeaponType)1;
    static readonly WeaponUpgradeField Damage = 0, Speed = (WeaponUpgradeField)1;

    static WeaponUpgradeTier WeaponTier(float damage)
    {
        WeaponUpgradeTier tier = new WeaponUpgradeTier();
        tier.fields.Add(new UpgradeFieldValue<WeaponUpgradeField> { field = Damage, value = damage });
        return tier;
    }

    /// <summary>
    /// Tier damages are damage, +1 and +2, so Weapon(Axe, 10) reads 10, 11 and 12 across its tiers.
    /// </summary>
    static WeaponUpgradeSetting Weapon(WeaponType type, float damage)
    {
        return new WeaponUpgradeSetting { type = type, tier1 = WeaponTier(damage), tier2 = WeaponTier(damage + 1), tier3 = WeaponTier(damage + 2) };
    }

    /// <summary>
    /// Only tier3 carries the value, under the default field 0, so a nonzero result proves that
    /// tier index 2 was read.
    /// </summary>
    static ShieldUpgradeSetting Shield(float value)
    {
        ShieldUpgradeTier tier = new ShieldUpgradeTier();
        tier.fields.Add(new UpgradeFieldValue<ShieldUpgradeField> { value = value });
        return new ShieldUpgradeSetting { tier1 = new ShieldUpgradeTier(), tier2 = new ShieldUpgradeTier(), tier3 = tier };
    }

    /// <summary>
    /// Only tier2 carries the value, so it is read at tier index 1.
    /// </summary>
    static BonusUpgradeSetting Bonus(float value)
    {
        BonusUpgradeTier tier = new BonusUpgradeTier();
        tier.fields.Add(new UpgradeFieldValue<BonusUpgradeField> { value = value });
        return new BonusUpgradeSetting { tier1 = new BonusUpgradeTier(), tier2 = tier, tier3 = new BonusUpgradeTier() };
    }

    [Fact]
    public void SetBotSettingsCopiesTheTemplateOfTheBotLevel()
    {
        new GameObject("Settings").AddComponent<PlayerGlobalSettings>().botLevel = 2;
        PlayerUpgrades other = new GameObject("Data").AddComponent<UpgradesData>().otherPlayer;
        WeaponUpgradeSetting oldSword = Weapon(Sword, 1), oldAxe = Weapon(Axe, 1);
        other.weaponUpgrades.AddRange(new[] { oldSword, oldAxe });
        other.shieldUpgrades.Add(Shield(1));
        other.bonusUpgrades.Add(Bonus(1));
        PlayerUpgrades bot = new PlayerUpgrades();
        bot.weaponUpgrades.Add(Weapon(Sword, 10));
        bot.shieldUpgrades.Add(Shield(10));
        bot.bonusUpgrades.Add(Bonus(10));
        // The level 1 template comes first, so picking level 2 shows the lookup goes by level, not
        // by position.
        UpgradeSettings settings = new UpgradeSettings
        {
            botUpgrades = new List<BotUpgradeTemplate> { new BotUpgradeTemplate { level = 1, settings = new PlayerUpgrades() }, new BotUpgradeTemplate { level = 2, settings = bot } }
        };

        settings.SetBotSettings();

        // Same-instance checks: the template's objects are placed in rather than copied, and only
        // the sword entry, whose type matches, is swapped.
        Assert.Same(bot.weaponUpgrades[0], other.weaponUpgrades[0]);
        Assert.Same(oldAxe, other.weaponUpgrades[1]);
        Assert.Same(bot.shieldUpgrades[0], other.shieldUpgrades[0]);
        Assert.Same(bot.bonusUpgrades[0], other.bonusUpgrades[0]);

        // Level 3 has no template, so the second call must leave the restored sword untouched.
        other.weaponUpgrades[0] = oldSword;
        PlayerGlobalSettings.Instance.botLevel = 3;
        settings.SetBotSettings();
        Assert.Same(oldSword, other.weaponUpgrades[0]);
    }

    [Fact]
    public void FieldImagesGiveIconAndText()
    {
        Sprite damage = new Sprite(), speed = new Sprite(), bonus = new Sprite(), shield = new Sprite();
        UpgradeSettings settings = new UpgradeSettings
        {
            weaponFieldImages = new List<WeaponFieldImage> { new WeaponFieldImage { type = Damage, image = damage, description = "Damage" }, new WeaponFieldImage { type = Speed, image = speed, description = "Speed" } },
            bonusFieldImages = new List<BonusFieldImage> { new BonusFieldImage { image = bonus, description = "Bonus" } },
            shieldFieldImages = new List<ShieldFieldImage> { new ShieldFieldImage { image = shield, description = "Shield" } }
        };

        // Speed is the second entry, so the image is found by field type rather than by index.
        Assert.Same(speed, settings.GetTypeImage(Speed));
        Assert.Equal("Damage", settings.GetTypeDesc(Damage));
        Assert.Same(bonus, settings.GetTypeImage((BonusUpgradeField)0));
        Assert.Equal("Bonus", settings.GetTypeDesc((BonusUpgradeField)0));
        Assert.Same(shield, settings.GetTypeImage((ShieldUpgradeField)0));
        Assert.Equal("Shield", settings.GetTypeDesc((ShieldUpgradeField)0));
    }

    [Fact]
    public void GetUpgradeSettingsTakesTheFirstMatchOrANewSetting()
    {
        WeaponUpgradeSetting first = Weapon(Axe, 1);
        ShieldUpgradeSetting shield = Shield(1);
        BonusUpgradeSetting bonus = Bonus(1);
        UpgradeSettings settings = new UpgradeSettings
        {
            weaponUpgrades = new[] { Weapon(Sword, 1), first, Weapon(Axe, 2) },
            shieldUpgrades = new[] { shield },
            bonusUpgrades = new[] { bonus }
        };

        // There are two axe entries, and the first one is expected.
        Assert.Same(first, settings.GetUpgradeSettings(Axe));
        Assert.Same(shield, settings.GetUpgradeSettings((ShieldType)0));
        Assert.Same(bonus, settings.GetUpgradeSettings((BonusType)0));
        // An unknown weapon type yields a new setting with null tiers rather than null itself.
        Assert.Null(settings.GetUpgradeSettings((WeaponType)5).tier1);
        Assert.NotNull(settings.GetUpgradeSettings((ShieldType)5));
        Assert.NotNull(settings.GetUpgradeSettings((BonusType)5));
    }

    [Fact]
    public void TierLookupsReadTiersFromZero()
    {
        WeaponUpgradeSetting axe = Weapon(Axe, 10);
        UpgradeSettings settings = new UpgradeSettings
        {
            weaponUpgrades = new[] { Weapon(Sword, 1), axe },
            shieldUpgrades = new[] { Shield(7) },
            bonusUpgrades = new[] { Bonus(5) }
        };

        Assert.Equal(new[] { 10f, 11f, 12f, 0f }, new[] { 0, 1, 2, 3 }.Select(t => settings.GetTierEndValue(Axe, Damage, t)));
        // A tier with no Speed field reads as 0.
        Assert.Equal(0, settings.GetTierEndValue(Axe, Speed, 0));
        Assert.Same(axe.tier2, settings.GetTierData(Axe, 1));
        Assert.Same(axe.tier3, settings.GetTierData(Axe, 2));
        // Index 3 is past tier3 and yields an empty tier instead of null.
        Assert.Empty(settings.GetTierData(Axe, 3).fields);
        Assert.Equal(7, settings.GetTierEndValue((ShieldType)0, 0, 2));
        Assert.Equal(0, settings.GetTierEndValue((ShieldType)0, 0, 3));
        Assert.Same(settings.shieldUpgrades[0].tier1, settings.GetTierData((ShieldType)0, 0));
        // Shield type 1 has no entry, so its tier has no fields.
        Assert.Empty(settings.GetTierData((ShieldType)1, 0).fields);
        Assert.Equal(5, settings.GetTierEndValue((BonusType)0, 0, 1));
        // The unknown bonus type 1 reads 0.
        Assert.Equal(0, settings.GetTierEndValue((BonusType)1, 0, 1));
        Assert.Same(settings.bonusUpgrades[0].tier2, settings.GetTierData((BonusType)0, 1));
        Assert.Empty(settings.GetTierData((BonusType)0, 3).fields);
    }
}
