/*
 * The Dancer settings model: one shared object tied to a per-character DancerModel.json. It
 * declares no options of its own.
 */
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class DancerModel : RangedSettings, IRoutineSettings
    {
        public static DancerModel Instance { get; set; } = new DancerModel();

        private DancerModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/DancerModel.json")
        {
        }
    }
}
