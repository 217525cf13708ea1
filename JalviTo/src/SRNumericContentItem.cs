using ManagedUtilities;

namespace JalviTo
{
	/// <summary>
	/// This class represents an SR Content Item of value type NUM
	/// </summary>
	public partial class SRNumericContentItem : SRContentItem
	{
		/// <summary>
		/// Empty unless the measured value carries a units code; absent texts become empty, never
		/// null.
		/// </summary>
		private string fUnits;

		private SRNumericContentItem()
		{
		}

		public unsafe SRNumericContentItem(TDicomDataSet* inDataSet, string inNodeNumber)
		{
			string trMessage = null;
			Initialize();
			fNodeNumber = inNodeNumber;
			trMessage = "Entering constructor for NUMERIC Content Item for node number " + inNodeNumber;
			ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, trMessage);
			ParseContentItem(inDataSet);
		}

		/// <summary>
		/// Returns the Units (codemeaning) associated with an SRNumericContentItem
		/// </summary>
		/// <returns>Units Code Meaning</returns>
		public string GetUnits()
		{
			string result = fUnits;
			return result;
		}

		protected void Initialize()
		{
			// This must run before parsing, or the parsed units would be cleared.
			fUnits = "";
			InitializeBase();
		}
	}
}
