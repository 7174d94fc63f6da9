/* Stand-in for the bot host: coroutine waiting. Nothing changes while waiting, so the condition is read once. */
using System;
using System.Threading.Tasks;

namespace Buddy.Coroutines
{
    public static class Coroutine
    {
        public static Task<bool> Wait(int maxWaitMs, Func<bool> condition)
        {
            return Task.FromResult(condition());
        }
    }
}
