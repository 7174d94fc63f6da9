/*
 * Base of the ranged job settings models. It adds nothing to BaseModel; subclasses supply the file
 * path.
 */
namespace HolyWing.Models.Roles
{
    public abstract class RangedSettings : BaseModel
    {
        protected RangedSettings(string path) : base(path)
        {
        }
    }
}
