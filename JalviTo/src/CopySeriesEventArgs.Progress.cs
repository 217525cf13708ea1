/*
 * Stores copy progress: the total bytes read so far, cast to int.
 */
namespace JalviTo
{
public partial class CopySeriesEventArgs
{
	public void UpdateEventValues(int imagesCopied, double totalBytesRead, uint totalTicks)
	{
		this.fBytesCopiedInSeries = (int)totalBytesRead;
	}
}
}
