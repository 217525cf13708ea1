/*
 * Event data that carries two byte counters for a series copy: the total and the amount copied so
 * far. Both counters start at zero and are set and read through plain accessors.
 */
using System;
namespace JalviTo
{
public partial class CopySeriesEventArgs : EventArgs
{
	private int fTotalBytesInSeries;
	private int fBytesCopiedInSeries;
	public CopySeriesEventArgs()
	{
		this.fTotalBytesInSeries = 0;
		this.fBytesCopiedInSeries = 0;
	}

	public int GetTotalBytesInSeries()
	{
		return this.fTotalBytesInSeries;
	}

	public int GetBytesCopiedInSeries()
	{
		return this.fBytesCopiedInSeries;
	}

	public void SetTotalBytesInSeries(int totalBytesInSeries)
	{
		this.fTotalBytesInSeries = totalBytesInSeries;
	}

	public void SetBytesCopiedInSeries(int bytesCopiedInSeries)
	{
		this.fBytesCopiedInSeries = bytesCopiedInSeries;
	}
}
}
