/* Stand-in for the bot host: the player handle, the game clock and the state refresh. */
using System;
using ff14bot.Objects;

namespace ff14bot
{
    public static class Core
    {
        public static LocalPlayer Player { get; set; }
        public static LocalPlayer Me => Player;
        // The stand-in's clock; starts at a fixed date and moves only when set.
        public static DateTime Now { get; set; } = new DateTime(2020, 1, 1, 12, 0, 0);
    }
}

namespace ff14bot.Behavior
{
    public static class Pulsator
    {
        // The stand-in world has nothing to refresh.
        public static void Pulse()
        {
        }
    }
}
