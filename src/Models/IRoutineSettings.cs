/*
 * Marks a class as the settings model of one job's routine.
 */
namespace HolyWing.Models
{
    public interface IRoutineSettings
    {
    }
}
