/*
 * The Blue Mage settings model: one shared object tied to a per-character BlueMageModel.json. It
 * declares no options of its own.
 */
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class BlueMageModel : CasterSettings, IRoutineSettings
    {
        public static BlueMageModel Instance { get; set; } = new BlueMageModel();

        private BlueMageModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/BlueMageModel.json")
        {
        }
    }
}
