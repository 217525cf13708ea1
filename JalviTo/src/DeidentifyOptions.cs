using Microsoft.Win32;

namespace JalviTo
{
	/// <summary>
	///  De-identification options stored for the current user.
	/// </summary>
	internal static class DeidentifyOptions
	{
		private static bool removeTrailingCaretsChecked;
		private static bool removeTrailingCarets;

		/// <summary>
		///  Returns true when trailing carets are to be removed from the patient name.
		///  The registry is read only once, the result is kept afterwards.
		/// </summary>
		internal static bool RemoveTrailingCaretsFromPatientName()
		{
			object value;
			RegistryKey key = null;
			value = null;
			bool result;
			// The checked flag is set even when the key or value is missing, so the registry is
			// read at most once and later changes go unseen.
			if (!removeTrailingCaretsChecked)
			{
				key = Registry.CurrentUser.OpenSubKey("Software\\IxteVik\\ShowCase\\Deidentify", false);
				if (key != null)
				{
					value = key.GetValue("RemoveTrailingCaretsFromPatientName");
					if (value != null)
					{
						// The value must be stored as a DWORD; unboxing any other kind to int
						// throws.
						int setting = (int)value;
						if (setting > 0)
						{
							removeTrailingCarets = true;
						}
					}
					key.Close();
				}
			}
			removeTrailingCaretsChecked = true;
			result = removeTrailingCarets;
			return result;
		}
	}
}
