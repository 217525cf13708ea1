/*
 * Holds a handler code and a quality value. The parameterless constructor leaves both at zero and
 * fCompressorString null.
 */
namespace JalviTo
{
public class ChooseAVICompressor
{
	private int fHandler;
	private int fQuality;
	private string fCompressorString;

	public ChooseAVICompressor(int inHandler)
	{
		this.fHandler = inHandler;
	}

	public ChooseAVICompressor()
	{
	}

	public int GetHandler()
	{
		return this.fHandler;
	}

	public int GetQuality()
	{
		return this.fQuality;
	}
}
}
