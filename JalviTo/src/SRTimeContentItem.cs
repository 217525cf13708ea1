using ManagedUtilities;

namespace JalviTo
{
	/// <summary>
	/// This class represents an SR Content Item of value type TIME
	/// </summary>
	public partial class SRTimeContentItem : SRContentItem
	{

		/// <summary>
		/// Private so outside code must supply a data set and a node number.
		/// </summary>
		private SRTimeContentItem()
		{
		}

		public unsafe SRTimeContentItem(TDicomDataSet* inDataSet, string inNodeNumber)
		{
			string trMessage = null;
			Initialize();
			fNodeNumber = inNodeNumber;
			trMessage = "Entering constructor for TIME Content Item for node number " + inNodeNumber;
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
