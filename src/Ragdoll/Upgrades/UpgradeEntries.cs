using System.Collections.Generic;
using UnityEngine;

namespace Ragdoll.Upgrades
{
    /// <summary>
    /// One upgrade type with its three tiers; the Weapon, Bonus and Shield kinds below fix the types.
    /// </summary>
    [System.Serializable]
    public class UpgradeSetting<TType, TTier>
    {
        public TType type;
        public TTier tier1;
        public TTier tier2;
        public TTier tier3;
    }

    [System.Serializable]
    public class UpgradeTier<TField>
    {
        public List<UpgradeFieldValue<TField>> fields = new List<UpgradeFieldValue<TField>>();
    }

    /// <summary>
    /// A struct, so a field missing from a tier reads as 0.
    /// </summary>
    [System.Serializable]
    public struct UpgradeFieldValue<TField>
    {
        public TField field;
        public float value;
    }

    [System.Serializable]
    public class FieldImage<TField>
    {
        public TField type;
        public Sprite image;
        public string description;

        public string GetDesc() { return description; }
    }

    [System.Serializable] public class WeaponUpgradeSetting : UpgradeSetting<WeaponType, WeaponUpgradeTier> { }
    [System.Serializable] public class BonusUpgradeSetting : UpgradeSetting<BonusType, BonusUpgradeTier> { }
    [System.Serializable] public class ShieldUpgradeSetting : UpgradeSetting<ShieldType, ShieldUpgradeTier> { }

    [System.Serializable] public class WeaponUpgradeTier : UpgradeTier<WeaponUpgradeField> { }
    [System.Serializable] public class BonusUpgradeTier : UpgradeTier<BonusUpgradeField> { }
    [System.Serializable] public class ShieldUpgradeTier : UpgradeTier<ShieldUpgradeField> { }

    [System.Serializable] public class WeaponFieldImage : FieldImage<WeaponUpgradeField> { }
    [System.Serializable] public class BonusFieldImage : FieldImage<BonusUpgradeField> { }
    [System.Serializable] public class ShieldFieldImage : FieldImage<ShieldUpgradeField> { }

    /// <summary>
    /// The upgrades one player fights with.
    /// </summary>
    [System.Serializable]
    public class PlayerUpgrades
    {
        public List<WeaponUpgradeSetting> weaponUpgrades = new List<WeaponUpgradeSetting>();
        public List<ShieldUpgradeSetting> shieldUpgrades = new List<ShieldUpgradeSetting>();
        public List<BonusUpgradeSetting> bonusUpgrades = new List<BonusUpgradeSetting>();
    }

    /// <summary>
    /// A struct, so a level with no template finds a default whose settings is null.
    /// </summary>
    [System.Serializable]
    public struct BotUpgradeTemplate
    {
        public int level;
        public PlayerUpgrades settings;
    }
}
