namespace Reports.Letters.Forms
{
	/// <summary>
	/// The field picker as the letter editor knew it: the report field picker.
	/// </summary>
	public class FieldSelectionForm_Old : Reports.Shared.Forms.FieldSelectionForm
	{
	}
}
