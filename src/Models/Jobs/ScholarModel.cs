/*
 * The Scholar settings model: one shared object tied to a per-character ScholarModel.json. It
 * declares no options of its own.
 */
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class ScholarModel : BaseModel, IRoutineSettings
    {
        public static ScholarModel Instance { get; set; } = new ScholarModel();

        private ScholarModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/ScholarModel.json")
        {
        }
    }
}
