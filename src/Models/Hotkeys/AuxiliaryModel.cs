/*
 * The auxiliary settings model: one shared object tied to a per-character AuxiliaryModel.json. It
 * declares no options of its own.
 */
using ff14bot.Helpers;

namespace HolyWing.Models.Hotkeys
{
    public class AuxiliaryModel : BaseModel
    {
        public static AuxiliaryModel Instance { get; set; } = new AuxiliaryModel();

        private AuxiliaryModel() : base(JsonSettings.CharacterSettingsDirectory + "/HolyWing/AuxiliaryModel.json")
        {
        }
    }
}
