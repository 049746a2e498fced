namespace zennoLin.TemplateCall
{
	/// <summary>
	/// The type of a field of the Winner window that nothing sets or reads.
	/// </summary>
	public class NewWinnerTemplates
	{
	}
}
