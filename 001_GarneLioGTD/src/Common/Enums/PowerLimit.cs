/*
 * Upper is pinned to 0, so Lower is 1 and Rating is 2.
 */
namespace GarneLio.GTD.Common.Enums
{
    public enum PowerLimit
    {
        Upper = 0,

        Lower,

        Rating
    }
}
