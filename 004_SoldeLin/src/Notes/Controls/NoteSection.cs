/*
 * Note section values: Entity, File, Policy, Acord, Contact and ExDate.
 */
namespace SoldeLin.Notes.Controls
{
    public enum NoteSection
    {
        Entity,
        File,
        Policy,
        Acord,
        Contact,
        ExDate
    }
}
