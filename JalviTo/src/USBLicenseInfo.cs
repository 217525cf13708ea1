/*
 * Wraps a TUSBLicenseInfo instance and exposes its USB license write and read as boolean results,
 * logging each outcome through the licensing trace switch. Both operations treat any nonzero
 * status from the wrapped object as success, and a null field as an attempt that never happened.
 * Disposing releases the wrapped object and clears the field, so a later read or write returns
 * false and logs the not-attempted error.
 */
using System;

namespace JalviTo
{
    public partial class USBLicenseInfo:IDisposable
    {
        /// <summary>
        /// Single wrapped object that every public method forwards to; null means there is nothing
        /// to call, whether never set or already freed.
        /// </summary>
        private unsafe TUSBLicenseInfo fTUSBLicenseInfo;

        #region IDisposable

        private unsafe void Free()
        {
            if (fTUSBLicenseInfo != null)
            {
                fTUSBLicenseInfo.Dispose();
                // Clearing the field makes a repeated Free call do nothing and steers later reads
                // and writes to their not-attempted branch.
                fTUSBLicenseInfo = null;
            }
        }

        /// <summary>
        /// Only the isDisposing path frees the wrapped object; with false, nothing is released
        /// here.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                Free();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this instance once it has been disposed
            // explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Public Methods

        public unsafe bool WriteLicenseInfoToUSB()
        {
            bool retVal = false;
            string writeFailMsg = "USB license info file write failed.";
            string writeSuccessMsg = "USB license info file write was successful.";
            string writeNotAttemptedMsg = "USB license info file write was not attempted, missing object.";
            string retMsg = null;
            string failMsg = null;
            string noAttemptMsg = null;

            if (fTUSBLicenseInfo != null)
            {
                // A status of 0 is failure; any other value, negative ones included, counts as
                // success.
                if (fTUSBLicenseInfo.WriteLicenseInfoToUSB() != 0)
                {
                    retVal = true;
                    retMsg = writeSuccessMsg;
                    ManagedUtilities.ShowCaseTrace.WriteInfo(
                        ManagedUtilities.ShowCaseTrace.LicensingSwitch.TraceInfo,
                        retMsg);
                }
                else
                {
                    failMsg = writeFailMsg;
                    ManagedUtilities.ShowCaseTrace.WriteError(
                        ManagedUtilities.ShowCaseTrace.LicensingSwitch.TraceError,
                        failMsg);
                }
            }
            else
            {
                noAttemptMsg = writeNotAttemptedMsg;
                ManagedUtilities.ShowCaseTrace.WriteError(
                    ManagedUtilities.ShowCaseTrace.LicensingSwitch.TraceError,
                    noAttemptMsg);
            }

            return (retVal);
        }

        public unsafe bool ReadLicenseInfoFromUSB()
        {
            bool retVal = false;
            string readFailMsg = "USB license info file read failed.";
            string readSuccessMsg = "USB license info file read was successful.";
            string readNotAttemptedMsg = "USB license info file read was not attempted, missing object.";
            string retMsg = null;
            string failMsg = null;
            string noAttemptMsg = null;

            if (fTUSBLicenseInfo != null)
            {
                if (fTUSBLicenseInfo.ReadLicenseInfoFromUSB() != 0)
                {
                    retVal = true;
                    retMsg = readSuccessMsg;
                    // A successful read logs at verbose level, while a successful write logs at
                    // info level; failures in both log as errors.
                    ManagedUtilities.ShowCaseTrace.WriteVerbose(
                        ManagedUtilities.ShowCaseTrace.LicensingSwitch.TraceVerbose,
                        retMsg);
                }
                else
                {
                    failMsg = readFailMsg;
                    ManagedUtilities.ShowCaseTrace.WriteError(
                        ManagedUtilities.ShowCaseTrace.LicensingSwitch.TraceError,
                        failMsg);
                }
            }
            else
            {
                noAttemptMsg = readNotAttemptedMsg;
                ManagedUtilities.ShowCaseTrace.WriteError(
                    ManagedUtilities.ShowCaseTrace.LicensingSwitch.TraceError,
                    noAttemptMsg);
            }

            // Failure and a missing object both return false, so only the trace message tells them
            // apart.
            return (retVal);
        }

        #endregion
    }
}
