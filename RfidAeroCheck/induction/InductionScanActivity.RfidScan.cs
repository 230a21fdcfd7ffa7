/*
 * Runs one RFID read for the induction screen and passes a single result on to processEpcResult on
 * the UI thread. First it picks the expected tag id from the TID field or the tag-off field. Then
 * it branches on the reader type named in settings (SLED, CYNENIA or NordicEXA51). The SLED and
 * NordicEXA51 branches run timed inventory windows and then decide based on how many entries
 * scannedEpcsAndTagids holds. State shared with the rest of the class includes mCurrentPowerLevel,
 * minPower and maxPower, epc, tidMatchingScannedEpc and matchingCageTagRead.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Plugin.CurrentActivity;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using AeroCheckSharedLib;
using Android.Graphics;

namespace com.solradex.emcheck.android.induction
{
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        private enum DisplayedDateType
        {
            None,
            DMF,
            EXP,
            LIMIT
        }

        public enum ActionMode
        {
            Back,
            Prev,
            Next,
            Save
        }

        /// <summary>
        /// Declared async void, so callers cannot await it. The Thread.Sleep calls block whichever
        /// thread runs it. Only the message-box awaits yield. The three reader-type checks are
        /// separate ifs, but a settings value can match only one of them.
        /// </summary>
        private async void scanForRfidTags()
        {
            // Cleared at the start of every scan so the flag from an earlier read does not carry
            // over.
            matchingCageTagRead = false;
            var tagid_to_scan = string.Empty;
            // After tag-off focus handling has run, the TID field holds the expected id. Before
            // that, the tag-off field does. An empty result means any single tag in range is
            // accepted.
            RunOnUiThread(delegate ()
            {
                if (tagOffLostFocusProcessed)
                {
                    tagid_to_scan = tidEditText.Text.Trim();
                }
                else
                {
                    tagid_to_scan = tagOffEditText.Text.Trim();
                }
            });

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // Power ramps upward from its current value in steps of 10. For example, with
                // mCurrentPowerLevel 200 and maxPower 270, passes run at 200, 210, and so on up to
                // 270. At 270 no step fits, since 280 exceeds 270, so the loop reports "No tag
                // found." if nothing was read.
                while (mCurrentPowerLevel <= maxPower)
                {
                    // Emptied on each pass so the count read below reflects only this pass's
                    // inventory window.
                    scannedEpcsAndTagids.Clear();
                    // If the power cannot be set, the loop ends at once without any message or
                    // progress change.
                    if (EmCheckApplication.SetSLEDPower(mCurrentPowerLevel))
                    {
                        try
                        {
                            EmCheckApplication.rfidStopRequested = false;
                            // Failures to start the inventory are ignored. The 300 ms sleep that
                            // follows is the read window.
                            EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                        }
                        catch (Exception ex) { }
                        System.Threading.Thread.Sleep(300);

                        try
                        {
                            EmCheckApplication.rfidStopRequested = true;
                            // A failure to stop is handled differently from a failure to start: it
                            // hides progress and abandons the whole ramp.
                            EmCheckApplication.mConnectedReader.Actions.Inventory.Stop();
                        }
                        catch
                        {
                            ShowProgress(false, "");
                            break;
                        }
                        // There is a 200 ms pause after stopping before the collected count is
                        // examined.
                        System.Threading.Thread.Sleep(200);

                        // With no expected id, exactly one tag must answer. Zero tags raises the
                        // power, and two or more asks the user what to do.
                        if (string.IsNullOrEmpty(tagid_to_scan))
                        {
                            if (scannedEpcsAndTagids.Count == 1)
                            {
                                RunOnUiThread(() => ShowProgress(true, "Processing the results..."));
                                RunOnUiThread(() => this.processEpcResult());
                                break;
                            }
                            else
                            {
                                if (scannedEpcsAndTagids.Count < 1)
                                {
                                    if (mCurrentPowerLevel + 10 <= maxPower)
                                    {
                                        mCurrentPowerLevel = mCurrentPowerLevel + 10;
                                        continue;
                                    }
                                    else
                                    {
                                        RunOnUiThread(() => ShowProgress(true, "No tag found."));
                                        System.Threading.Thread.Sleep(1000);
                                        RunOnUiThread(() => ShowProgress(false, ""));
                                        break;
                                    }
                                }
                                else
                                {
                                    // OK clears the list and restarts the ramp at minPower. Any
                                    // other answer clears epc, the form fields and
                                    // tidMatchingScannedEpc, then ends the scan.
                                    var result = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, String.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                                    if (result == ViewResult.OK)
                                    {
                                        RunOnUiThread(() => ShowProgress(false, ""));
                                        scannedEpcsAndTagids.Clear();
                                        mCurrentPowerLevel = minPower;
                                        continue;
                                    }
                                    else
                                    {
                                        RunOnUiThread(() => ShowProgress(false, ""));
                                        epc = string.Empty;
                                        RunOnUiThread(() => resetFormFields());
                                        tidMatchingScannedEpc = string.Empty;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With an expected id, one tag is enough. Several tags are also
                            // accepted when the cage-code-on-scan setting is on. Any other count
                            // ends the scan as "No tag found." without raising the power.
                            if (scannedEpcsAndTagids.Count == 1 || (scannedEpcsAndTagids.Count > 1 && AppManager.Instance.Settings.SelectedEltemexUseCageCodeOnScan))
                            {
                                RunOnUiThread(() => ShowProgress(true, "Processing the results..."));
                                RunOnUiThread(() => this.processEpcResult());
                                break;
                            }
                            else
                            {
                                RunOnUiThread(() => ShowProgress(true, "No tag found."));
                                System.Threading.Thread.Sleep(1000);
                                RunOnUiThread(() => ShowProgress(false, ""));
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // For this reader the method only sets the command's output power to
            // mCurrentPowerLevel and calls mModel.scan(). It does not examine results here.
            // Progress is hidden when the commander is unresponsive, but the scan is still issued.
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if (!EmCheckApplication.commander.IsResponsive)
                {
                    ShowProgress(false, "");
                }
                mModel.MInventoryCommand.OutputPower = mCurrentPowerLevel;
                mModel.scan();
            }

            // Reads once at the current power, with no ramp.
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if (!EmCheckApplication.IsConnected())
                {
                    ShowProgress(false, "");
                    return;
                }

                // Re-reads both fields directly. When the relevant field is empty, the single-tag
                // path replaces the inventory stream entirely.
                if ((tagOffLostFocusProcessed && string.IsNullOrEmpty(tidEditText.Text.Trim())) || (!tagOffLostFocusProcessed && string.IsNullOrEmpty(tagOffEditText.Text.Trim())))
                {
                    ScanSingleTag();
                    return;
                }

                // A 300 ms streaming window, then a 300 ms wait after stopping before the list is
                // used.
                StartInventoryStream();
                System.Threading.Thread.Sleep(300);
                StopInventoryStream();
                System.Threading.Thread.Sleep(300);

                // Runs before any count check, so every decision below uses the list as this call
                // leaves it.
                removeUnmatchedTags();
                if (string.IsNullOrEmpty(tagid_to_scan))
                {
                    if (scannedEpcsAndTagids.Count == 1)
                    {
                        RunOnUiThread(() => ShowProgress(true, "Processing the results..."));
                        RunOnUiThread(() => this.processEpcResult());
                    }
                    else
                    {
                        if (scannedEpcsAndTagids.Count < 1)
                        {
                            RunOnUiThread(() => ShowProgress(true, "No tag found."));
                            System.Threading.Thread.Sleep(1000);
                            RunOnUiThread(() => ShowProgress(false, ""));
                        }
                        else
                        {
                            ShowProgress(false, "");
                            // Unlike the SLED branch, choosing OK here only resets the list and
                            // sets power back to minPower. No new read starts within this call.
                            var result = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, String.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                            if (result == ViewResult.OK)
                            {
                                RunOnUiThread(() => ShowProgress(false, ""));
                                scannedEpcsAndTagids.Clear();
                                mCurrentPowerLevel = minPower;
                            }
                            else
                            {
                                // Any other answer clears epc, the form and tidMatchingScannedEpc,
                                // then briefly shows "No tag found."
                                RunOnUiThread(() => ShowProgress(false, ""));
                                epc = string.Empty;
                                resetFormFields();
                                tidMatchingScannedEpc = string.Empty;
                                RunOnUiThread(() => ShowProgress(true, "No tag found."));
                                System.Threading.Thread.Sleep(1000);
                                RunOnUiThread(() => ShowProgress(false, ""));
                            }
                        }
                    }
                }
                else
                {
                    // Uses the same acceptance rule as the SLED branch: one tag, or several when
                    // the cage-code-on-scan setting is enabled.
                    if (scannedEpcsAndTagids.Count == 1 || (scannedEpcsAndTagids.Count > 1 && AppManager.Instance.Settings.SelectedEltemexUseCageCodeOnScan))
                    {
                        RunOnUiThread(() => ShowProgress(true, "Processing the results..."));
                        RunOnUiThread(() => this.processEpcResult());
                    }
                    else
                    {
                        RunOnUiThread(() => ShowProgress(true, "No tag found."));
                        System.Threading.Thread.Sleep(1000);
                        RunOnUiThread(() => ShowProgress(false, ""));
                    }
                }
            }
        }
    }
}
