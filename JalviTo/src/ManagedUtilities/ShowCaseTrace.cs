/*
 * Provides static trace helpers. A caller passes a condition, such as a switch's TraceInfo, and a
 * message, which goes to the Trace listeners with a category naming its severity.
 */
using System.Diagnostics;

namespace ManagedUtilities
{
    /// <summary>
    ///  ShowCase's trace output: each message is written when its switch's level lets it.
    /// </summary>
    public static class ShowCaseTrace
    {
        /// <summary>
        /// Each switch takes its level from configuration by name; a switch that is not set stays
        /// Off, so all its Trace properties are false.
        /// </summary>
        public static readonly TraceSwitch DicomdirSwitch = new TraceSwitch("DicomdirSwitch", "DICOM directories");
        public static readonly TraceSwitch SRSwitch = new TraceSwitch("SRSwitch", "Structured Reports");
        public static readonly TraceSwitch LicensingSwitch = new TraceSwitch("LicensingSwitch", "Licensing");

        public static void WriteVerbose(bool condition, string message)
        {
            // The category is only a label; the condition alone decides whether the message is
            // written.
            Trace.WriteLineIf(condition, message, "Verbose");
        }

        public static void WriteInfo(bool condition, string message)
        {
            Trace.WriteLineIf(condition, message, "Info");
        }

        public static void WriteWarning(bool condition, string message)
        {
            Trace.WriteLineIf(condition, message, "Warning");
        }

        public static void WriteError(bool condition, string message)
        {
            Trace.WriteLineIf(condition, message, "Error");
        }
    }
}

namespace ManagedUtilities.Ex
{
}
