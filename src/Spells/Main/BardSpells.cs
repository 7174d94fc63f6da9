/*
 * The bard actions the rotation and its opener cast, by game id and the name the host reports.
 */
namespace HolyWing.Spells.Main
{
    /// <summary>
    /// Each getter-only property is filled once, when a BardSpells object is built. The set of
    /// actions cannot be changed afterwards.
    /// </summary>
    public class BardSpells
    {
        /// <summary>
        /// Each Spell takes the game id first and the name second, with the name written exactly as
        /// the host reports it.
        /// </summary>
        public Spell BurstShot { get; } = new Spell(16495, "Burst Shot");
        public Spell ApexArrow { get; } = new Spell(16496, "Apex Arrow");
        public Spell QuickNock { get; } = new Spell(106, "Quick Nock");
        public Spell Shadowbite { get; } = new Spell(16494, "Shadowbite");
        public Spell PitchPerfect { get; } = new Spell(7404, "Pitch Perfect");
        /// <summary>
        /// The name keeps its lowercase leading "the", so it matches the host's name for this
        /// action as written.
        /// </summary>
        public Spell WanderersMinuet { get; } = new Spell(3559, "the Wanderer's Minuet");
        public Spell ArmysPaeon { get; } = new Spell(116, "Army's Paeon");
        public Spell EmpyrealArrow { get; } = new Spell(3558, "Empyreal Arrow");
        public Spell Sidewinder { get; } = new Spell(3562, "Sidewinder");
        public Spell NaturesMinne { get; } = new Spell(7408, "Nature's Minne");
        public Spell CausticBite { get; } = new Spell(7406, "Caustic Bite");
        public Spell Stormbite { get; } = new Spell(7407, "Stormbite");
    }
}
