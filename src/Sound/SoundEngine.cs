using System.Media;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Sound
{
	/// <summary>
	/// Plays the sounds of game and training events. No sound files are shipped, so each event
	/// plays a system sound.
	/// </summary>
	public static class SoundEngine
	{
		/// <summary>
		/// Plays the sound for the event, none if noSounds is set. The recorder is not used: its
		/// recordings are not played back for events.
		/// </summary>
		public static void PlayGameEventSound(SoundEffects udtEffect, BassRecord rBassRecording, bool noSounds)
		{
			if (noSounds)
				return;
			switch (udtEffect)
			{
				case SoundEffects.NOTHING:
					break;
				case SoundEffects.ILLEGALMOVE:
				case SoundEffects.WRONG_TRAINING_MOVE:
					SystemSounds.Hand.Play();
					break;
				case SoundEffects.CHECK:
				case SoundEffects.CHECKMATE:
					SystemSounds.Exclamation.Play();
					break;
				case SoundEffects.TRAINING_CORRECT_ROW:
				case SoundEffects.TRAINING_LONG_RUN:
					SystemSounds.Asterisk.Play();
					break;
				default:
					SystemSounds.Beep.Play();
					break;
			}
		}

		/// <summary>
		/// Called on exit to free the audio. System sounds hold nothing, so there is nothing to free.
		/// </summary>
		public static void Free()
		{
		}
	}
}
