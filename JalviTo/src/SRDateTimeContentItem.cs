using ManagedUtilities;

namespace JalviTo
{
	/// <summary>
	/// This class represents an SR Content Item of value type DATETIME
	/// </summary>
	public partial class SRDateTimeContentItem : SRContentItem
	{

		/// <summary>
		/// Private so outside code must supply a data set and a node number.
		/// </summary>
		private SRDateTimeContentItem()
		{
		}

		public unsafe SRDateTimeContentItem(TDicomDataSet* inDataSet, string inNodeNumber)
		{
			string trMessage = null;
			Initialize();
			fNodeNumber = inNodeNumber;
			trMessage = "Entering constructor for DATETIME Content Item for node number " + inNodeNumber;
			ShowCaseTrace.WriteVerbose(ShowCaseTrace.SRSwitch.TraceVerbose, trMessage);
			// Parsing runs last, after the reset and the node number are in place.
			ParseContentItem(inDataSet);
		}
		protected void Initialize()
		{
			InitializeBase();
		}
	}
}
