/*
 * Base of the melee job settings models. It adds nothing to BaseModel; subclasses supply the file
 * path.
 */
namespace HolyWing.Models.Roles
{
    public abstract class MeleeSettings : BaseModel
    {
        protected MeleeSettings(string path) : base(path)
        {
        }
    }
}
