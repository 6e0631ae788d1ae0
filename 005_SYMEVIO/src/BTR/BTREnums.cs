/*
 * BTR selection states, history navigation steps and selection targets; NotSelected aliases None.
 */
namespace SYMEVIO.BTR
{
	public enum BTRItemSelectionEnum
	{
		None,
		Unsure,
		Excluded,
		NotSelected = None,
	}

	public enum BTRSelectionHistoryActionEnum
	{
		First,
		Prev,
		Next,
		Last,
	}

	public enum BTRSelectionObjectEnum
	{
		Amsh,
		Dasha,
	}
}
