/*
 * The base of every job rotation: the five behaviour trees the routine hands to the host.
 */
using TreeSharp;

namespace HolyWing.Rotations
{
    public abstract class Rotation
    {
        public abstract Composite PreCombatBuff();

        public abstract Composite Pull();

        public abstract Composite Heal();

        public abstract Composite CombatBuff();

        public abstract Composite Combat();
    }
}
