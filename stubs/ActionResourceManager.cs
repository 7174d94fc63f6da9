/* Stand-in for the bot host: the job gauges, set directly by whoever lays out the world. */
using System;

namespace ff14bot.Managers
{
    public static class ActionResourceManager
    {
        public static class Bard
        {
            public enum BardSong
            {
                None,
                MagesBallad,
                ArmysPaeon,
                WanderersMinuet
            }

            /// <summary>
            /// Every gauge here is a settable property holding what was last assigned, whereas in
            /// the host these values come from the game.
            /// </summary>
            public static int SoulVoice { get; set; }
            public static TimeSpan Timer { get; set; }
            public static int Repertoire { get; set; }
            public static BardSong ActiveSong { get; set; }
        }

        public static class DarkKnight
        {
            public static int BlackBlood { get; set; }
            public static TimeSpan DarksideRemaining { get; set; }
            public static bool DarkArts { get; set; }
        }

        public static class Paladin
        {
            public static int Oath { get; set; }
        }
    }
}
