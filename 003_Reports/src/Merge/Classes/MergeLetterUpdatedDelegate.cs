namespace Reports.Merge.Classes
{
	/// <summary>
	/// Tells that a merged letter was saved again.
	/// </summary>
	public delegate void MergeLetterUpdatedDelegate(Entities.Merge.MergedLetter letter);
}
