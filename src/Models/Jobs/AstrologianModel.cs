/*
 * The Astrologian settings model: one shared object tied to a per-character AstrologianModel.json. It
 * declares no options of its own.
 */
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class AstrologianModel : BaseModel, IRoutineSettings
    {
        public static AstrologianModel Instance { get; set; } = new AstrologianModel();

        private AstrologianModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/AstrologianModel.json")
        {
        }
    }
}
