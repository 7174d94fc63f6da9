/*
 * The White Mage settings model: one shared object tied to a per-character WhiteMageModel.json. It
 * declares no options of its own.
 */
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class WhiteMageModel : BaseModel, IRoutineSettings
    {
        public static WhiteMageModel Instance { get; set; } = new WhiteMageModel();

        private WhiteMageModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/WhiteMageModel.json")
        {
        }
    }
}
