using ManagedUtilities;

namespace JalviTo
{
	/// <summary>
	/// This class represents an SR Content Item of value type TEXT
	/// </summary>
	public partial class SRTextContentItem : SRContentItem
	{

		/// <summary>
		/// Private so outside code must supply a data set and a node number.
		/// </summary>
		private SRTextContentItem()
		{
		}

		unsafe public SRTextContentItem(TDicomDataSet* inDataSet, string inNodeNumber)
		{
			string trMessage = null;
			Initialize();
			fNodeNumber = inNodeNumber;
			trMessage = "Entering constructor for TEXT Content Item for node number " + inNodeNumber;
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
