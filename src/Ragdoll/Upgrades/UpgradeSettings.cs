/*
 * Asset for the editor that holds per-type upgrade definitions for weapons, bonuses and shields,
 * bot upgrade templates, and per-field icons with descriptions. Lookups scan these collections
 * linearly and return the first entry whose type matches. On a miss they fall back to a newly
 * constructed object or to zero. Tier lookups take a zero-based index that picks one of a
 * definition's three tier members. SetBotSettings is the only method that writes outward: it picks
 * the bot template for the global bot level and copies its entries into the other player's upgrade
 * lists in UpgradesData.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Ragdoll.Upgrades
{
    [CreateAssetMenu(fileName = "UpgradeSettings", menuName = "UpgradeSettings")]
    public class UpgradeSettings : ScriptableObject
    {
        /// <summary>
        /// The result depends on PlayerGlobalSettings.Instance.botLevel and on the contents of
        /// UpgradesData.Instance.otherPlayer at the time of the call, since it reads the first and
        /// overwrites entries in the second.
        /// </summary>
        public void SetBotSettings()
        {
            // Only the first template whose level equals the bot level is used; later templates
            // with the same level are ignored.
            BotUpgradeTemplate template = botUpgrades.Find(x => x.level == PlayerGlobalSettings.Instance.botLevel);

            // When the chosen template has no settings object, the other player's upgrade lists
            // stay unchanged.
            if (template.settings != null)
            {
                //set up bot weapon upgrades
                for (int i = 0; i < template.settings.weaponUpgrades.Count; i++)
                {
                    // Matching is by type across every slot, so a template entry overwrites all
                    // same-type slots, and when two template entries share a type the later one
                    // wins.
                    for (int j = 0; j < UpgradesData.Instance.otherPlayer.weaponUpgrades.Count; j++)
                    {
                        if (template.settings.weaponUpgrades[i].type == UpgradesData.Instance.otherPlayer.weaponUpgrades[j].type)
                        {
                            // The whole entry is replaced rather than merged field by field; slots
                            // whose type the template lacks keep their existing entry.
                            UpgradesData.Instance.otherPlayer.weaponUpgrades[j] = template.settings.weaponUpgrades[i];
                        }
                    }
                }
                //set up bot shield upgrades
                for (int i = 0; i < template.settings.shieldUpgrades.Count; i++)
                {
                    // Same type-matched replacement as the weapon pass, applied to shield
                    // upgrades.
                    for (int j = 0; j < UpgradesData.Instance.otherPlayer.shieldUpgrades.Count; j++)
                    {
                        if (template.settings.shieldUpgrades[i].type == UpgradesData.Instance.otherPlayer.shieldUpgrades[j].type)
                        {
                            UpgradesData.Instance.otherPlayer.shieldUpgrades[j] = template.settings.shieldUpgrades[i];
                        }
                    }
                }
                //set up bot bonus upgrades
                for (int i = 0; i < template.settings.bonusUpgrades.Count; i++)
                {
                    // Same type-matched replacement again, applied to bonus upgrades.
                    for (int j = 0; j < UpgradesData.Instance.otherPlayer.bonusUpgrades.Count; j++)
                    {
                        if (template.settings.bonusUpgrades[i].type == UpgradesData.Instance.otherPlayer.bonusUpgrades[j].type)
                        {
                            UpgradesData.Instance.otherPlayer.bonusUpgrades[j] = template.settings.bonusUpgrades[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Per-type upgrade definitions; each has tier1, tier2 and tier3 members that the tier
        /// lookups below read.
        /// </summary>
        public WeaponUpgradeSetting[] weaponUpgrades;
        public BonusUpgradeSetting[] bonusUpgrades;
        public ShieldUpgradeSetting[] shieldUpgrades;

        [Header("Bot Templates")]
        public List<BotUpgradeTemplate> botUpgrades;

        [Header("Weapon Type Images")]
        public List<WeaponFieldImage> weaponFieldImages;
        public List<BonusFieldImage> bonusFieldImages;
        public List<ShieldFieldImage> shieldFieldImages;

        /// <summary>
        /// Returns the image of the first entry for this field; the three overloads differ only in
        /// which list they search.
        /// </summary>
        public Sprite GetTypeImage(WeaponUpgradeField type)
        {
            return weaponFieldImages.Find(x => x.type == type).image;
        }

        public Sprite GetTypeImage(BonusUpgradeField type)
        {
            return bonusFieldImages.Find(x => x.type == type).image;
        }

        public Sprite GetTypeImage(ShieldUpgradeField type)
        {
            return shieldFieldImages.Find(x => x.type == type).image;
        }

        /// <summary>
        /// Returns the text from the first entry for this field through that entry's GetDesc.
        /// </summary>
        public string GetTypeDesc(WeaponUpgradeField type)
        {
            return weaponFieldImages.Find(x => x.type == type).GetDesc();
        }

        public string GetTypeDesc(BonusUpgradeField type)
        {
            return bonusFieldImages.Find(x => x.type == type).GetDesc();
        }
        public string GetTypeDesc(ShieldUpgradeField type)
        {
            return shieldFieldImages.Find(x => x.type == type).GetDesc();
        }





        /// <summary>
        /// Linear scan that returns the first definition of the given type; on a miss it returns a
        /// newly constructed WeaponUpgradeSetting instead of a stored entry.
        /// </summary>
        public WeaponUpgradeSetting GetUpgradeSettings(WeaponType type)
        {
            for (int i = 0; i < weaponUpgrades.Length; i++)
            {
                if (weaponUpgrades[i].type == type)
                {
                    return weaponUpgrades[i];
                }
            }
            return new WeaponUpgradeSetting();
        }

        /// <summary>
        /// Same first-match scan and constructed fallback as the weapon overload, over bonus
        /// definitions.
        /// </summary>
        public BonusUpgradeSetting GetUpgradeSettings(BonusType type)
        {
            for (int i = 0; i < bonusUpgrades.Length; i++)
            {
                if (bonusUpgrades[i].type == type)
                {
                    return bonusUpgrades[i];
                }
            }
            return new BonusUpgradeSetting();
        }

        /// <summary>
        /// Same first-match scan and constructed fallback, over shield definitions.
        /// </summary>
        public ShieldUpgradeSetting GetUpgradeSettings(ShieldType type)
        {
            for (int i = 0; i < shieldUpgrades.Length; i++)
            {
                if (shieldUpgrades[i].type == type)
                {
                    return shieldUpgrades[i];
                }
            }
            return new ShieldUpgradeSetting();
        }

        /// <summary>
        /// Tier is zero-based: 0 reads tier1, 1 reads tier2, 2 reads tier3. For example, tier 1
        /// returns the value of the matching field entry inside tier2 of the first definition for
        /// this weapon type.
        /// </summary>
        public float GetTierEndValue(WeaponType type, WeaponUpgradeField field, int tier)
        {
            for (int i = 0; i < weaponUpgrades.Length; i++)
            {
                if (weaponUpgrades[i].type == type)
                {
                    // Within the chosen tier, the first field entry whose field matches supplies
                    // the value.
                    if (tier == 0) { return weaponUpgrades[i].tier1.fields.Find(x => x.field == field).value; }
                    if (tier == 1) { return weaponUpgrades[i].tier2.fields.Find(x => x.field == field).value; }
                    if (tier == 2) { return weaponUpgrades[i].tier3.fields.Find(x => x.field == field).value; }
                }
            }

            // Reached when no definition has this type or when the tier is outside 0 to 2.
            return 0;
        }

        /// <summary>
        /// Uses the same zero-based mapping as GetTierEndValue; an unknown type or a tier outside 0
        /// to 2 yields a newly constructed WeaponUpgradeTier.
        /// </summary>
        public WeaponUpgradeTier GetTierData(WeaponType type, int currentTier)
        {
            for (int i = 0; i < weaponUpgrades.Length; i++)
            {
                if (weaponUpgrades[i].type == type)
                {
                    if (currentTier == 0) { return weaponUpgrades[i].tier1; }
                    if (currentTier == 1) { return weaponUpgrades[i].tier2; }
                    if (currentTier == 2) { return weaponUpgrades[i].tier3; }
                }
            }
            return new WeaponUpgradeTier();
        }

        /// <summary>
        /// Shield version of the tier value lookup, with the same zero-based mapping and the same 0
        /// fallback.
        /// </summary>
        public float GetTierEndValue(ShieldType type, ShieldUpgradeField field, int tier)
        {
            for (int i = 0; i < shieldUpgrades.Length; i++)
            {
                if (shieldUpgrades[i].type == type)
                {
                    if (tier == 0) { return shieldUpgrades[i].tier1.fields.Find(x => x.field == field).value; }
                    if (tier == 1) { return shieldUpgrades[i].tier2.fields.Find(x => x.field == field).value; }
                    if (tier == 2) { return shieldUpgrades[i].tier3.fields.Find(x => x.field == field).value; }
                }
            }

            return 0;
        }

        /// <summary>
        /// Shield version of GetTierData; a miss returns a newly constructed ShieldUpgradeTier.
        /// </summary>
        public ShieldUpgradeTier GetTierData(ShieldType type, int currentTier)
        {
            for (int i = 0; i < shieldUpgrades.Length; i++)
            {
                if (shieldUpgrades[i].type == type)
                {
                    if (currentTier == 0) { return shieldUpgrades[i].tier1; }
                    if (currentTier == 1) { return shieldUpgrades[i].tier2; }
                    if (currentTier == 2) { return shieldUpgrades[i].tier3; }
                }
            }
            return new ShieldUpgradeTier();
        }

        /// <summary>
        /// Bonus version of the tier value lookup, with the same zero-based mapping and the same 0
        /// fallback.
        /// </summary>
        public float GetTierEndValue(BonusType type, BonusUpgradeField field, int tier)
        {
            for (int i = 0; i < bonusUpgrades.Length; i++)
            {
                if (bonusUpgrades[i].type == type)
                {
                    if (tier == 0) { return bonusUpgrades[i].tier1.fields.Find(x => x.field == field).value; }
                    if (tier == 1) { return bonusUpgrades[i].tier2.fields.Find(x => x.field == field).value; }
                    if (tier == 2) { return bonusUpgrades[i].tier3.fields.Find(x => x.field == field).value; }
                }
            }
            return 0;
        }

        /// <summary>
        /// Bonus version of GetTierData; a miss returns a newly constructed BonusUpgradeTier.
        /// </summary>
        public BonusUpgradeTier GetTierData(BonusType type, int currentTier)
        {
            for (int i = 0; i < bonusUpgrades.Length; i++)
            {
                if (bonusUpgrades[i].type == type)
                {
                    if (currentTier == 0) { return bonusUpgrades[i].tier1; }
                    if (currentTier == 1) { return bonusUpgrades[i].tier2; }
                    if (currentTier == 2) { return bonusUpgrades[i].tier3; }
                }
            }
            return new BonusUpgradeTier();
        }
    }
}
