/*
 * The dark knight's burst buffs, the part of the partial class that CombatBuff ends with: each is
 * gated by its setting and used only in burst mode.
 */
using System.Threading.Tasks;

namespace HolyWing.Rotations;

public sealed partial class DarkKnight
{
    private async Task<bool> Delirium()
    {
        return DarkKnightSettings.Delirium && Holy.GlobalHotkey.FlareMode == FlareModes.爆发开启 &&
               await MySpells.Delirium.Cast();
    }

    private async Task<bool> BloodWeapon()
    {
        return DarkKnightSettings.BloodWeapon && Holy.GlobalHotkey.FlareMode == FlareModes.爆发开启 &&
               await MySpells.BloodWeapon.Cast();
    }
}
