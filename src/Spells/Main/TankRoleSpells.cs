/*
 * The role actions every tank shares, reached as Role from the Dark Knight and Paladin spell books.
 */
namespace HolyWing.Spells.Main
{
    public class TankRoleSpells
    {
        public Spell Rampart { get; } = new Spell(7531, "Rampart");
        public Spell ArmsLength { get; } = new Spell(7548, "Arm's Length");
        public Spell Provoke { get; } = new Spell(7533, "Provoke");
        public Spell Shirk { get; } = new Spell(7537, "Shirk");
        public Spell Reprisal { get; } = new Spell(7535, "Reprisal");
    }
}
