/*
 * The Ninja settings model: one shared object tied to a per-character NinjaModel.json. It
 * declares no options of its own.
 */
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class NinjaModel : MeleeSettings, IRoutineSettings
    {
        public static NinjaModel Instance { get; set; } = new NinjaModel();

        private NinjaModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/NinjaModel.json")
        {
        }
    }
}
