/* Stand-in for the bot host: the base class of a combat routine the host loads. */
using TreeSharp;

namespace ff14bot.AClasses
{
    public abstract class CombatRoutine
    {
        public abstract string Name { get; }
        public virtual bool WantButton => false;
        public virtual Composite PreCombatBuffBehavior => null;
        public virtual Composite PullBehavior => null;
        public virtual Composite HealBehavior => null;
        public virtual Composite CombatBuffBehavior => null;
        public virtual Composite CombatBehavior => null;

        public virtual void Initialize()
        {
        }

        public virtual void OnButtonPress()
        {
        }

        public virtual void Pulse()
        {
        }
    }
}
