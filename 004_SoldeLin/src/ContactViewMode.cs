/// <summary>
/// Chooses card or list display for contacts; it is declared outside any namespace.
/// </summary>
public enum ContactViewMode
{
    Card,
    List
}
