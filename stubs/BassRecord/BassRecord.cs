// Stand-in for the BASS audio recording library (no registry serves it): it records and plays nothing.
/// <summary>
/// Records sound to a file and plays it back; here nothing is recorded or played.
/// </summary>
public class BassRecord
{
	/// <summary>Ties the recorder to a window, by its handle.</summary>
	public void Init(int windowHandle)
	{
	}

	public void StartRecording(string fileName)
	{
	}

	public void StopRecording()
	{
	}

	public void StopPlaying()
	{
	}
}
