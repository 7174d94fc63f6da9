/*
 * Names announced by the models that raise their change notifications through
 * RaisePropertyChangedEvent; each constant equals the name of the property it stands for.
 */
namespace HolyWing.Models
{
    /// <summary>
    /// These are compile-time constants, so their strings are fixed into each caller when it is
    /// built. A bound control refreshes only when the announced name matches its property exactly,
    /// so renaming a property needs the matching constant renamed too.
    /// </summary>
    public static class HWPropertyNameData
    {
        public const string Scathe = "Scathe";
        public const string Xenoglossy = "Xenoglossy";
        public const string UmbralSoul = "UmbralSoul";
        public const string UmbralSoulPre = "UmbralSoulPre";
        public const string Foul = "Foul";
        public const string Thunder = "Thunder";
        public const string Transpose = "Transpose";
        public const string Manaward = "Manaward";
        public const string Manafont = "Manafont";
        public const string LeyLines = "LeyLines";
        public const string Sharpcast = "Sharpcast";
        public const string Enochian = "Enochian";
        public const string Triplecast = "Triplecast";
        public const string Opener = "Opener";
        public const string Potion = "Potion";
        /// <summary>
        /// RotationMode, RotationKey and RotationMKey are three separate names. Announcing one does
        /// not refresh controls bound to the others.
        /// </summary>
        public const string RotationMode = "RotationMode";
        public const string RotationKey = "RotationKey";
        public const string RotationMKey = "RotationMKey";
        public const string ApexArrow = "ApexArrow";
        public const string ApexArrowCount = "ApexArrowCount";
        public const string UseDots = "UseDots";
        public const string UseDotsAoe = "UseDotsAoe";
        public const string DotSnapshot = "DotSnapshot";
        /// <summary>
        /// DotSnapshot and DotSnapshotSec are separate names, as are NaturesMinne and
        /// NaturesMinnePct. Each value needs its own notification.
        /// </summary>
        public const string DotSnapshotSec = "DotSnapshotSec";
        public const string PitchPerfect = "PitchPerfect";
        public const string RepertoireCount = "RepertoireCount";
        public const string RainOfDeath = "RainOfDeath";
        public const string Songs = "Songs";
        public const string EmpyrealArrow = "EmpyrealArrow";
        public const string Sidewinder = "Sidewinder";
        public const string Shadowbite = "Shadowbite";
        public const string RagingStrikes = "RagingStrikes";
        public const string Barrage = "Barrage";
        public const string BattleVoice = "BattleVoice";
        public const string NaturesMinne = "NaturesMinne";
        public const string NaturesMinnePct = "NaturesMinnePct";
        public const string TheWardensPaean = "TheWardensPaean";
        public const string DelayEmpyrealArrow = "DelayEmpyrealArrow";
        public const string Circulate = "Circulate";
        public const string PotionStep = "PotionStep";
        public const string DSTwoPP = "DSTwoPP";
        /// <summary>
        /// These option names end in Opt, unlike the plural Opts enum names, and they must match
        /// the property names, not the enum types.
        /// </summary>
        public const string NaturesMinneOpt = "NaturesMinneOpt";
        public const string TheWardensPaeanOpt = "TheWardensPaeanOpt";
        public const string BuffOpt = "BuffOpt";
    }
}
