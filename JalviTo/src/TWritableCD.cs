using System;

namespace JalviTo
{
	/// <summary>
	///  Access to the disc recorder.
	/// </summary>
	public partial class TWritableCD
	{
		private CCDBurn burner;

		/// <summary>
		///  Returns true when a disc recorder is present.
		/// </summary>
		public bool HasRecorder()
		{
			bool result = false;
			CreateBurner();
			// A null burner, when creation fails, counts as no recorder, as does a zero answer.
			if (burner != null && burner.HasRecorder() != 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			// Released on every call, so no burner is held between calls.
			if (burner != null)
			{
				burner.Dispose();
				burner = null;
			}
			return result;
		}

		/// <summary>
		///  Opens the burning dialog for the given window.
		/// </summary>
		public bool ShowBurnWizard(IntPtr hwnd)
		{
			bool shown = false;
			CreateBurner();
			if (burner != null)
			{
				burner.ShowWizard(hwnd);
				shown = true;
			}
			if (burner != null)
			{
				burner.Dispose();
				burner = null;
			}
			return shown;
		}
	}
}
