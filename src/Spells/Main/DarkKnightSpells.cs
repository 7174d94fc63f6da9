/*
 * The dark knight actions the rotation and its opener cast, by game id and the name the host
 * reports, with the tank role actions under Role.
 */
namespace HolyWing.Spells.Main
{
    /// <summary>
    /// Built like BardSpells: getter-only properties created once per instance, each Spell pairing
    /// a game id with a name.
    /// </summary>
    public class DarkKnightSpells
    {
        /// <summary>
        /// The shared tank actions are grouped under this separate TankRoleSpells object rather
        /// than listed alongside the dark knight's own actions.
        /// </summary>
        public TankRoleSpells Role { get; } = new TankRoleSpells();

        public Spell HardSlash { get; } = new Spell(3617, "Hard Slash");
        public Spell SyphonStrike { get; } = new Spell(3623, "Syphon Strike");
        public Spell Souleater { get; } = new Spell(3632, "Souleater");
        public Spell Bloodspiller { get; } = new Spell(7392, "Bloodspiller");
        public Spell FloodOfDarkness { get; } = new Spell(16466, "Flood of Darkness");
        public Spell FloodOfShadow { get; } = new Spell(16469, "Flood of Shadow");
        public Spell EdgeOfDarkness { get; } = new Spell(16467, "Edge of Darkness");
        public Spell EdgeOfShadow { get; } = new Spell(16470, "Edge of Shadow");
        public Spell Unmend { get; } = new Spell(3624, "Unmend");
        public Spell Unleash { get; } = new Spell(3621, "Unleash");
        public Spell StalwartSoul { get; } = new Spell(16468, "Stalwart Soul");
        /// <summary>
        /// Most dark knight options in DarkKnightModel, such as AbyssalDrain, Quietus and Plunge,
        /// have a Spell of the same property name here.
        /// </summary>
        public Spell AbyssalDrain { get; } = new Spell(3641, "Abyssal Drain");
        public Spell Quietus { get; } = new Spell(7391, "Quietus");
        public Spell SaltedEarth { get; } = new Spell(3639, "Salted Earth");
        public Spell Plunge { get; } = new Spell(3640, "Plunge");
        public Spell CarveAndSpit { get; } = new Spell(3643, "Carve and Spit");
        public Spell LivingShadow { get; } = new Spell(16472, "Living Shadow");
        public Spell ShadowWall { get; } = new Spell(3636, "Shadow Wall");
        public Spell LivingDead { get; } = new Spell(3638, "Living Dead");
        /// <summary>
        /// The name includes the leading "The", unlike the BlackestNight property and setting
        /// names.
        /// </summary>
        public Spell BlackestNight { get; } = new Spell(7393, "The Blackest Night");
        public Spell DarkMissionary { get; } = new Spell(16471, "Dark Missionary");
        public Spell Grit { get; } = new Spell(3629, "Grit");
        /// <summary>
        /// The Delirium buff method calls MySpells.Delirium.Cast() only after the Delirium setting
        /// and burst mode checks both pass.
        /// </summary>
        public Spell Delirium { get; } = new Spell(7390, "Delirium");
        /// <summary>
        /// The BloodWeapon buff method casts this action under the same two checks as Delirium.
        /// </summary>
        public Spell BloodWeapon { get; } = new Spell(3625, "Blood Weapon");
    }
}
