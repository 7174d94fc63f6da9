/* Stand-in for the bot host: the game enumerations the routine reads. */
namespace ff14bot.Enums
{
    public enum ClassJobType
    {
        Adventurer = 0, Gladiator = 1, Pugilist = 2, Marauder = 3, Lancer = 4, Archer = 5, Conjurer = 6,
        Thaumaturge = 7, Paladin = 19, Monk = 20, Warrior = 21, Dragoon = 22, Bard = 23, WhiteMage = 24,
        BlackMage = 25, Arcanist = 26, Summoner = 27, Scholar = 28, Rogue = 29, Ninja = 30, Machinist = 31,
        DarkKnight = 32, Astrologian = 33, Samurai = 34, RedMage = 35, BlueMage = 36, Gunbreaker = 37, Dancer = 38
    }

    /// <summary>
    /// Only two categories appear here; the host's enumeration has many more item categories.
    /// </summary>
    public enum ItemUiCategory
    {
        Medicine = 44,
        Meal = 46
    }

    public enum CompanionStance
    {
        Free,
        Defender,
        Attacker,
        Healer
    }
}
