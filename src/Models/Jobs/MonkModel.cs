/*
 * The Monk settings model: one shared object tied to a per-character MonkModel.json. It
 * declares no options of its own.
 */
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class MonkModel : MeleeSettings, IRoutineSettings
    {
        public static MonkModel Instance { get; set; } = new MonkModel();

        private MonkModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/MonkModel.json")
        {
        }
    }
}
