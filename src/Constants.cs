/*
 * Names for the units the rotations aim at.
 */
using ff14bot;
using ff14bot.Objects;

namespace HolyWing
{
    public static class Constants
    {
        public static GameObject Target => Core.Player.CurrentTarget;
    }
}
