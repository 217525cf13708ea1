using System;

namespace JalviTo
{
	public partial class TWritableCD
	{
		/// <summary>
		/// Creates the burner once; later calls keep the existing instance.
		/// </summary>
		private void CreateBurner()
		{
			if (burner == null)
			{
				burner = new CCDBurn();
			}
		}

		/// <summary>
		///  The folder where the files to burn wait.
		/// </summary>
		public string GetWriteFolderPath()
		{
			// Environment.GetFolderPath gives an empty string when the folder does not exist on
			// this system.
			string result = Environment.GetFolderPath(Environment.SpecialFolder.CDBurning);
			return result;
		}
	}
}
