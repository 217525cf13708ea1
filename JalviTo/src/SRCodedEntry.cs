/*
 * Holds the four parts of a coded entry as strings fixed at construction. Only getters are
 * exposed, so the values cannot change once the entry is built. SRCodedContentItem creates a new
 * entry on each GetValueCodedEntry call, and SRContentItem.EqualExceptDerivation compares an
 * entry's code value and designator.
 */
namespace JalviTo
{
	/// <summary>
	/// This class represents a coded entry: code value, coding scheme designator,
	/// coding scheme version and code meaning
	/// </summary>
	public class SRCodedEntry
	{
		private string fCodeValue;
		private string fCodingSchemeDesignator;
		private string fCodingSchemeVersion;
		private string fCodeMeaning;

		/// <summary>
		/// Private, so every instance has to come through the four-argument constructor.
		/// </summary>
		private SRCodedEntry()
		{
		}
		
		public SRCodedEntry(string codeValue, string codingSchemeDesignator, string codingSchemeVersion, string codeMeaning)
		{
			fCodeValue = codeValue;
			fCodingSchemeDesignator = codingSchemeDesignator;
			fCodingSchemeVersion = codingSchemeVersion;
			fCodeMeaning = codeMeaning;
		}

		public string GetCodeValue()
		{
			string result = fCodeValue;
			return result;
		}

		public string GetCodingSchemeDesignator()
		{
			string result = fCodingSchemeDesignator;
			return result;
		}

		public string GetCodingSchemeVersion()
		{
			string result = fCodingSchemeVersion;
			return result;
		}

		public string GetCodeMeaning()
		{
			string result = fCodeMeaning;
			return result;
		}
	}
}
