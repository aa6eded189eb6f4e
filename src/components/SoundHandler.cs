/*
 * Declares a SoundHandler class that holds only an empty constructor.
 */
namespace ChessPositionTrainer.components
{
	public class SoundHandler
	{
		public SoundHandler()
		{
		}
	}

	
}
