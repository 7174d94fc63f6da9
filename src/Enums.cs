/*
 * The option enums the settings models and rotations share: rotation and tank modes switched by
 * hotkeys, companion stances, auto-target rules, potion and theme choices, and the bard and
 * dragoon options.
 */
namespace HolyWing
{
    public enum Modes
    {
        单体,
        群攻
    }

    public enum FlareModes
    {
        爆发关闭,
        爆发开启
    }

    public enum TankModes
    {
        主T模式,
        副T模式
    }

    public enum TankManualModes
    {
        自动,
        手动
    }

    public enum MeleeRangedAttackSkillsModes
    {
        开,
        关
    }

    /// <summary>
    /// Same order as the host's companion stances.
    /// </summary>
    public enum Stances
    {
        自由战术,
        防护战术,
        进攻战术,
        治疗战术
    }

    public enum AutoTargetSelection
    {
        无,
        距离最近的目标,
        战斗中当前血量最低,
        当前血量最低,
        战斗中总血量最低,
        总血量最低,
        战斗中当前血量最高,
        当前血量最高,
        战斗中总血量最高,
        总血量最高,
        MT的目标
    }

    public enum SelectedHPPotion
    {
        最好
    }

    public enum SelectedTheme
    {
        蓝色
    }

    public enum BardRotationModes
    {
        诗人80秒循环
    }

    public enum BardNaturesMinneOpts
    {
        自己或是T,
        全体,
        T,
        自己
    }

    public enum BardTheWardensPaeanOpts
    {
        全体
    }

    public enum BardBuffOpts
    {
        同步小步舞曲
    }
}

namespace HolyWing.Resource
{
    public enum DragoonRotationModes
    {
        开启
    }
}
