/*
 * The Summoner settings model: one shared object tied to a per-character SummonerModel.json. It
 * declares no options of its own.
 */
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class SummonerModel : CasterSettings, IRoutineSettings
    {
        public static SummonerModel Instance { get; set; } = new SummonerModel();

        private SummonerModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/SummonerModel.json")
        {
        }
    }
}
