/*
 * The Warrior settings model: one shared object tied to a per-character WarriorModel.json. It
 * declares no options of its own.
 */
using HolyWing.Models.Roles;
using ff14bot.Helpers;

namespace HolyWing.Models.Jobs
{
    public class WarriorModel : TankSettings, IRoutineSettings
    {
        public static WarriorModel Instance { get; set; } = new WarriorModel();

        private WarriorModel()
            : base($"{JsonSettings.CharacterSettingsDirectory}/HolyWing/WarriorModel.json")
        {
        }
    }
}
