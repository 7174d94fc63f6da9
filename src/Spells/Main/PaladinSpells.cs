/*
 * The paladin actions the rotation and its opener cast, by game id and the name the host reports,
 * with the tank role actions under Role and the PvP versions under PVP.
 */
namespace HolyWing.Spells.Main
{
    /// <summary>
    /// Each PaladinSpells builds its own Spell objects. Spell does not override Equals, so a Spell
    /// taken from another PaladinSpells instance never compares equal by reference to the one here,
    /// even with the same id.
    /// </summary>
    public class PaladinSpells
    {
        /// <summary>
        /// Getter-only with an initializer, so every read returns the same TankRoleSpells and
        /// PaladinPvpSpells for the lifetime of this PaladinSpells.
        /// </summary>
        public TankRoleSpells Role { get; } = new TankRoleSpells();
        public PaladinPvpSpells PVP { get; } = new PaladinPvpSpells();

        public Spell FastBlade { get; } = new Spell(9, "Fast Blade");
        public Spell RiotBlade { get; } = new Spell(15, "Riot Blade");
        /// <summary>
        /// Spell records recent casts by Name. A cast of this and a cast of PVP.RageOfHalone
        /// therefore refresh the same RecentSpell entry, although their ids differ.
        /// </summary>
        public Spell RageOfHalone { get; } = new Spell(21, "Rage of Halone");
        public Spell RoyalAuthority { get; } = new Spell(3539, "Royal Authority");
        public Spell GoringBlade { get; } = new Spell(3538, "Goring Blade");
        public Spell Atonement { get; } = new Spell(16460, "Atonement");
        public Spell Confiteor { get; } = new Spell(16459, "Confiteor");
        public Spell HolySpirit { get; } = new Spell(7384, "Holy Spirit");
        public Spell ShieldLob { get; } = new Spell(24, "Shield Lob");
        public Spell TotalEclipse { get; } = new Spell(7381, "Total Eclipse");
        public Spell Prominence { get; } = new Spell(16457, "Prominence");
        public Spell HolyCircle { get; } = new Spell(16458, "Holy Circle");
        public Spell SpiritsWithin { get; } = new Spell(29, "Spirits Within");
        public Spell CircleOfScorn { get; } = new Spell(23, "Circle of Scorn");
        public Spell Requiescat { get; } = new Spell(7383, "Requiescat");
        public Spell FightOrFlight { get; } = new Spell(20, "Fight or Flight");
        public Spell Sentinel { get; } = new Spell(17, "Sentinel");
        public Spell HallowedGround { get; } = new Spell(30, "Hallowed Ground");
        public Spell Sheltron { get; } = new Spell(3542, "Sheltron");
        public Spell Intervention { get; } = new Spell(7382, "Intervention");
        public Spell PassageOfArms { get; } = new Spell(7385, "Passage of Arms");
        public Spell Clemency { get; } = new Spell(3541, "Clemency");
        public Spell DivineVeil { get; } = new Spell(3540, "Divine Veil");
        public Spell IronWill { get; } = new Spell(28, "Iron Will");
    }

    /// <summary>
    /// The PvP actions; Royal Authority sits in the PvP weaponskill combo.
    /// </summary>
    public class PaladinPvpSpells
    {
        /// <summary>
        /// This is the only Spell in this file built with a third argument. 8916 becomes its Combo,
        /// the combo action it belongs to; every other Spell here keeps Combo at 0.
        /// </summary>
        public Spell RoyalAuthority { get; } = new Spell(8921, "Royal Authority", 8916);
        public Spell RageOfHalone { get; } = new Spell(8920, "Rage of Halone");
        public Spell HolySpirit { get; } = new Spell(8922, "Holy Spirit");
        public Spell Requiescat { get; } = new Spell(8924, "Requiescat");
    }
}
