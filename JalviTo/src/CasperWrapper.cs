/*
 * Holds a native library handle and releases it through the standard dispose pattern. The handle
 * is freed only on the disposing path.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;
namespace JalviTo
{
public class CasperWrapper : IDisposable
{
	private unsafe HINSTANCE__* fCasper;

	private unsafe void FreeCasperLibrary()
	{
		// A null handle is skipped, so disposing an unset wrapper does nothing.
		if (this.fCasper != null)
		{
			Module1.FreeLibrary(this.fCasper);
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			this.FreeCasperLibrary();
		}
	}

	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
}
}
