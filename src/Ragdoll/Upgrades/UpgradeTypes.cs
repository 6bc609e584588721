/*
 * Six enums with no members: callers cast integers to them, and a literal zero converts without a
 * cast.
 */
namespace Ragdoll.Upgrades
{
    public enum WeaponType
    {
    }

    public enum BonusType
    {
    }

    public enum ShieldType
    {
    }

    public enum WeaponUpgradeField
    {
    }

    public enum BonusUpgradeField
    {
    }

    public enum ShieldUpgradeField
    {
    }
}
