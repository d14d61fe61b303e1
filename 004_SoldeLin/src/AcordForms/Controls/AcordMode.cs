/*
 * Enum with two values, Entity and Policy, used as the Acord form mode.
 */
namespace SoldeLin.AcordForms.Controls
{
    public enum AcordMode
    {
        Entity,
        Policy
    }
}
