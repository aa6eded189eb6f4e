// Stand-in for the DGT electronic chess board library's board entry (a device; no registry serves it).
namespace DgtElectronicBoardCpt
{
	/// <summary>
	/// One connected board, as the project's board event arguments name it.
	/// </summary>
	public class DgtBoardListItem
	{
	}
}
