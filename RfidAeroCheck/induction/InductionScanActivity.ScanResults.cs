/*
 * Finishes an RFID induction scan and moves its result into this activity's form. processEpcResult
 * narrows the scanned EPC-to-tag-data map to one tag. It then either builds a user-memory string
 * itself or asks the reader model to read user memory; processUserMemoryResult parses such a
 * string into epc and the form controls. performRescan steps transmit power up from minPower
 * towards maxPower, or asks the user to restart when too many tags answered. ShowProgress owns one
 * shared progress dialog and clears bIsReading whenever it hides it. The remaining methods apply
 * update instructions from EltemexUtilShared.updateScan and move DMF/EXP dates between DateTime
 * fields, spinners and text fields according to the date-entry type setting.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Soltalin.Nurapi;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using System;
using System.Collections.Generic;
using System.Text;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android.induction;
using com.solradex.emcheck.android.devices;
using Android.Support.V4.App;
using Android.Runtime;
using System.Threading.Tasks;
using AeroCheckSharedLib;

namespace com.solradex.emcheck.android.induction
{
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// With mustPrompt, shows the tag count and lets the user restart from minPower or abandon
        /// the read. Without it, each call scans once more at one power step higher until maxPower.
        /// Example: with mCurrentPowerLevel 11 and maxPower 12, a call scans at 12, and the next
        /// call only hides the progress dialog.
        /// </summary>
        private void performRescan(bool mustPrompt)
        {
            if (mustPrompt)
            {
                AlertDialog alert = new AlertDialog.Builder(this).Create();
                // The count is taken when the dialog is built, before either button clears the
                // map, so it reports how many tags answered the last scan.
                System.Text.StringBuilder tagsMessage = new System.Text.StringBuilder(string.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                tagsMessage.Append("\r\n\r\n");
                tagsMessage.Append("Press OK to restart scan or Cancel to stop");
                alert.SetMessage(tagsMessage.ToString());
                alert.SetButton("OK", (s, ev) =>
                {
                    ShowProgress(true, "Searching for tags...");
                    // The map is emptied first so entries from the rejected scan are not counted
                    // together with the new one.
                    scannedEpcsAndTagids.Clear();
                    // Power goes back to the minimum so the stepwise increase in the non-prompted
                    // branch can run again from the bottom.
                    mCurrentPowerLevel = minPower;

                    scanForRfidTags();
                });
                alert.SetButton2("Cancel", (s, ev) =>
                {
                    // Cancel drops the pending EPC, the form values and the matched TID; hiding
                    // the progress dialog also resets bIsReading.
                    epc = string.Empty;
                    resetFormFields();
                    tidMatchingScannedEpc = string.Empty;
                    ShowProgress(false, "");
                });
                alert.Show();
            }
            else
            {
                // The strict comparison keeps mCurrentPowerLevel from ever being raised past
                // maxPower.
                if (mCurrentPowerLevel < maxPower)
                {
                    scannedEpcsAndTagids.Clear();
                    mCurrentPowerLevel++;
                    scanForRfidTags();
                }
                else
                {
                    // At maximum power the rescan gives up without a message; ShowProgress(false)
                    // also resets bIsReading.
                    ShowProgress(false, "");
                }
            }
        }

        /// <summary>
        /// Blanks everything that a previous tag read could have filled in: serial, AIN, BID,
        /// barcode values, all three dates with their entered flags, and the spinner and text date
        /// controls. It does this only for supplier-tagged parts with EmSecure off.
        /// </summary>
        private void resetFormFields()
        {
            // Until tagOffLostFocusProcessed is set the user is still on the tag-off step, so the
            // main form fields are left untouched.
            if (!tagOffLostFocusProcessed)
            {
                return;
            }
            if (isSelectedPartSupplierTagged() && !AppManager.Instance.Settings.SelectedEltemexEmsecure)
            {
                serEditText.Text = string.Empty;
                serFrom2DBarcode = string.Empty;
                ainFrom2DBarcode = string.Empty;
                AinEntered = string.Empty;
                PartSerialEntered = string.Empty;
                Bid = string.Empty;
                dtDmf = dtBlankDate;
                dtExp = dtBlankDate;
                isDmfEntered = false;
                isExpEntered = false;
                calendarDmfEntered = false;
                calendarExpEntered = false;
                dtLimit = dtBlankDate;
                isLimitEntered = false;

                daySpinner.SetSelection(0);
                monthSpinner.SetSelection(0);
                yearSpinner.SetSelection(0);
                pnoSpinner.SetSelection(0);

                // dtDmf and dtExp were just set to dtBlankDate, so dtpDateEntry ends up blank
                // whichever date type is shown.
                dtpDateEntry = dtBlankDate;
                if (displayedDateType.Equals(DisplayedDateType.DMF))
                {
                    dtpDateEntry = dtDmf;
                }
                else if (displayedDateType.Equals(DisplayedDateType.EXP))
                {
                    dtpDateEntry = dtExp;
                }
                enteredDateEditText.Text = string.Empty;
            }
        }

        /// <summary>
        /// Picks the one tag to use from scannedEpcsAndTagids, whose values have the form
        /// "cage|type|tagId" (split on '|', indexes 0, 1 and 2). With no TID typed, it takes the
        /// remaining entry. Otherwise it takes the entry whose tag id equals the typed TID in upper
        /// case. More than one tag, or no match, resets the form, refocuses the input and shows an
        /// alert.
        /// </summary>
        private void processEpcResult()
        {
            string firstScannedEpc = null;
            string firstScannedTagId = null;

            string tidText = string.Empty;
            // The TID is read from the field of the current step: tidEditText once the tag-off
            // step is done, tagOffEditText before that.
            if (tagOffLostFocusProcessed)
            {
                tidText = tidEditText.Text.Trim();
            }
            else
            {
                tidText = tagOffEditText.Text.Trim();
            }
            string scannedCageCode = null;
            string scannedEltemexType = null;
            // Entries are filtered before counting, so only tags that survive removeUnmatchedTags
            // can trigger the "Multiple tags read" abort.
            removeUnmatchedTags();
            // The count is checked before any TID matching, so two tags in range abort even when
            // the typed TID would pick one of them.
            if (scannedEpcsAndTagids.Count > 1)
            {
                ShowProgress(false, "");
                epc = string.Empty;
                resetFormFields();
                tidMatchingScannedEpc = string.Empty;

                if (rfidMode)
                {
                    configureTriggerButton();
                }
                if (tagOffLostFocusProcessed)
                {
                    tidEditText.RequestFocus();
                }
                else
                {
                    // At the tag-off step the field is also emptied, so the user starts that entry
                    // again.
                    tagOffEditText.Text = string.Empty;
                    tagOffEditText.RequestFocus();
                }
                EmCheckApplication.DisplayAlertMsg(this, ("Multiple tags read."));
                return;
            }

            if (string.IsNullOrEmpty(tidText))
            {
                // After the count check the map holds at most one entry, so this loop takes the
                // only entry or leaves everything null when the map is empty.
                foreach (KeyValuePair<string, string> entry in scannedEpcsAndTagids)
                {
                    firstScannedEpc = entry.Key;
                    scannedCageCode = entry.Value.Split('|')[0];
                    scannedEltemexType = entry.Value.Split('|')[1];
                    firstScannedTagId = entry.Value.Split('|')[2];
                    break;
                }
            }
            else
            {
                // Equals is an ordinal, case-sensitive comparison, so the typed text is uppercased
                // before it is compared with field 2 of each value.
                tidText = tidText.ToUpper();
                foreach (KeyValuePair<string, string> entry in scannedEpcsAndTagids)
                {
                    if (entry.Value.Split('|')[2].Equals(tidText))
                    {
                        firstScannedEpc = entry.Key;
                        scannedCageCode = entry.Value.Split('|')[0];
                        scannedEltemexType = entry.Value.Split('|')[1];
                        firstScannedTagId = entry.Value.Split('|')[2];
                        break;
                    }
                }
            }

            // Reached when the map is empty or when no entry's tag id equals the typed TID.
            if (string.IsNullOrEmpty(firstScannedTagId))
            {

                ShowProgress(false, "");
                epc = string.Empty;
                resetFormFields();
                tidMatchingScannedEpc = string.Empty;

                if (rfidMode)
                {
                    configureTriggerButton();
                }
                if (tagOffLostFocusProcessed)
                {
                    tidEditText.RequestFocus();
                }
                else
                {
                    tagOffEditText.Text = string.Empty;
                    tagOffEditText.RequestFocus();
                }
                EmCheckApplication.DisplayAlertMsg(this, "No tag found.");
                return;
            }
            // Tags with cage code 7A344, an empty type and a tag id longer than three characters
            // starting "DAN" skip the reader's user-memory read. A tag string is built locally
            // instead. Example: EPC "ABC" and tag id "DAN123" give "1|ABC|0¬SPL 7A344*UCN
            // DAN123|", which goes straight to processUserMemoryResult. A tag id of exactly "DAN"
            // fails the length test.
            if (scannedCageCode != null &&
                "7A344".Equals(scannedCageCode) && string.IsNullOrEmpty(scannedEltemexType) && firstScannedTagId.Length > 3 && firstScannedTagId.Substring(0, 3).Equals("DAN"))
            {
                System.Text.StringBuilder usrMemTagString = new System.Text.StringBuilder();
                usrMemTagString.Append(1);
                usrMemTagString.Append("|");
                usrMemTagString.Append(firstScannedEpc);
                usrMemTagString.Append("|");
                usrMemTagString.Append(0);
                usrMemTagString.Append("¬");
                usrMemTagString.Append("SPL ");
                usrMemTagString.Append(scannedCageCode);
                usrMemTagString.Append("*");
                usrMemTagString.Append("UCN ");
                usrMemTagString.Append(firstScannedTagId);
                usrMemTagString.Append("|");

                processUserMemoryResult(usrMemTagString.ToString());
            }
            else
            {
                // The progress dialog stays up with this message until a later ShowProgress(false)
                // hides it.
                ShowProgress(true, "Reading user memory...");
                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    // For the CYNENIA reader the read command uses output power 29 and its
                    // SelectData is set to the chosen EPC.
                    mModel.MReadCommand.OutputPower = 29;
                    mModel.MReadCommand.SelectData = firstScannedEpc;
                }
                // The reader-type checks are separate ifs, so a reader type matching none of them
                // still goes on to mModel.read with no power change.
                if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMaxPowerLevel);
                }
                // The Nordic path runs only when mNurApi exists. It hands the reader model the
                // stored tag object for this EPC before reading.
                if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && EmCheckApplication.mNurApi != null)
                {
                    EmCheckApplication.SetNordicPower(EmCheckApplication.NordicMaxPowerLevel);
                    mModel.setNurTag(nurTags[firstScannedEpc]);
                }
                mModel.read(firstScannedEpc);
            }
        }

        /// <summary>
        /// Parses a user-memory tag string into epc and the tag data string tidToCheck, resets the
        /// form, and records the TID currently shown, uppercased, as tidMatchingScannedEpc. Unless
        /// EmSecure is on, it then fills controls from tidToCheck. The timed "Tag read
        /// successfully" message appears only when EmSecure is on, when tidToCheck is empty, or
        /// when filling the controls fails.
        /// </summary>
        private void processUserMemoryResult(string tagString)
        {
            string tidToCheck = string.Empty;
            EltemexUtilShared.parseTagString(tagString, ref epc, ref tidToCheck);
            resetFormFields();
            if (tagOffLostFocusProcessed)
            {
                tidMatchingScannedEpc = tidEditText.Text.Trim();
            }
            else
            {
                tidMatchingScannedEpc = tagOffEditText.Text.Trim();
            }
            // Only a non-empty value is uppercased; an empty field leaves tidMatchingScannedEpc
            // empty.
            tidMatchingScannedEpc = string.IsNullOrEmpty(tidMatchingScannedEpc) ? tidMatchingScannedEpc : tidMatchingScannedEpc.ToUpper();
            ShowProgress(false, "");
            bool showMessage = false;
            if (AppManager.Instance.Settings.SelectedEltemexEmsecure)
            {
                showMessage = true;
            }
            else if (!string.IsNullOrEmpty(tidToCheck))
            {
                if (tagOffLostFocusProcessed)
                {
                    // On the main form step up to ten fields (EXP, SER, SEQ, UCN, SPL, PNR, PNO,
                    // DMF, AIN, BID) can be set from the tag data; a false return falls back to
                    // the timed message.
                    if (!setControlsFromTeiString(true, tidToCheck,
                                           new List<string>(new string[] { "EXP", "SER", "SEQ", "UCN", "SPL", "PNR", "PNO", "DMF", "AIN", "BID" }),
                                           out _))
                    {
                        showMessage = true;
                    }
                    else
                    {
                        // The TID field is read again after the controls are filled, so
                        // tidMatchingScannedEpc matches what tidEditText now shows.
                        tidMatchingScannedEpc = tidEditText.Text.Trim();

                        tidMatchingScannedEpc = string.IsNullOrEmpty(tidMatchingScannedEpc) ? tidMatchingScannedEpc : tidMatchingScannedEpc.ToUpper();
                    }
                }
                else
                {
                    // At the tag-off step only SER, SEQ and UCN are taken. On success focus moves
                    // on to the TID field; on failure it stays on the tag-off field.
                    if (setTagOffFromTeiString(tidToCheck, new List<string>(new string[] { "SER", "SEQ", "UCN" })))
                    {
                        tidEditText.RequestFocus();
                    }
                    else
                    {
                        showMessage = true;
                        tagOffEditText.RequestFocus();
                    }
                }
            }
            else
            {
                showMessage = true;
            }
            // A successful fill from tag data shows no message; the progress dialog was already
            // hidden above.
            if (showMessage)
            {
                ShowProgress(false, "");
                showTimedMessage("Tag read successfully", 2500);
            }
            // In RFID mode the trigger button is set up again after every path through this
            // method.
            if (rfidMode)
            {
                configureTriggerButton();
            }
        }

        /// <summary>
        /// Reuses the progress dialog as a message box and starts a background thread that hides it
        /// after timeout milliseconds. For example, 2500 keeps "Tag read successfully" visible for
        /// about two and a half seconds. Only the background thread sleeps, so the UI thread stays
        /// free.
        /// </summary>
        private void showTimedMessage(string message, int timeout)
        {
            ShowProgress(true, message);
            new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                closeTimedMessage(timeout);
            })).Start();
        }
        private void closeTimedMessage(int timeout)
        {
            System.Threading.Thread.Sleep(timeout);
            // The dialog is hidden through RunOnUiThread because Android views may only be touched
            // from the UI thread, and this method runs on the background thread.
            RunOnUiThread(() =>
            {
                ShowProgress(false, "");
            });
        }

        /// <summary>
        /// Keeps one ProgressDialog for the activity: it is created on the first show and later
        /// only has its message changed and is reshown. Hiding dismisses it if it exists and always
        /// clears bIsReading, even when no dialog was ever created. The method contains no await,
        /// so it runs synchronously.
        /// </summary>
        private async void ShowProgress(bool show, string message)
        {
            if (show)
            {
                if (progressDialog == null)
                {
                    progressDialog = ProgressDialog.Show(this, "Progress", message, true);
                }
                else
                {
                    progressDialog.SetMessage(message);
                    if (!progressDialog.IsShowing)
                    {
                        progressDialog.Show();
                    }
                }
            }
            else
            {
                if (progressDialog != null)
                {
                    progressDialog.Dismiss();
                }
                bIsReading = false;
            }
        }

        /// <summary>
        /// Passes the expected and scanned tag state to EltemexUtilShared.updateScan, which fills
        /// updateScanFormEntry by ref with update instructions. These are applied through
        /// processScanFormUpdates, and the scans are saved only when the action is Save. Any
        /// exception is shown to the user as an alert with its message instead of propagating.
        /// </summary>
        private async Task updateScan()
        {
            Dictionary<string, List<string>> updateScanFormEntry = new Dictionary<string, List<string>>();
            try
            {
                EltemexUtilShared.updateScan(thisAssemblyLocation, EmCheckApplication.ReadTag, expectedTag, expectedEpc, swapPerformed, tidMatchingScannedEpc, expectedLocationOfInstalledTagOrPart,
                     expectedLocationOfInstalledPartNotTag, isTagMatch, callingForm.Equals(CallingForm.MASTERCONFIG), ref updateScanFormEntry);
                processScanFormUpdates(updateScanFormEntry);
                if (action.Equals(ActionMode.Save))
                {
                    EmCheckApplication.saveScans(this);
                }
                
            }
            catch (Exception ex)
            {
                await EmCheckApplication.DisplayAlertMsgUI(this, ex.Message); 
            }
        }

        /// <summary>
        /// Each key is an operation name followed by two extra characters; removing the last two
        /// gives the operation, e.g. "Clear01" becomes "Clear". The value list supplies positional
        /// arguments: two for Clear and RemoveExpected, three for UpdateScannedPosition and
        /// ProcessTag, five for UpdateScanned and UpdateUnscanned. Unknown names and
        /// DrawGuiLocation are ignored. A key shorter than two characters, or a list with fewer
        /// values than its case reads, throws an exception.
        /// </summary>
        private void processScanFormUpdates(Dictionary<string, List<string>> updateScanFormEntry)
        {
            foreach (KeyValuePair<string, List<string>> entry in updateScanFormEntry)
            {
                string key = entry.Key;
                List<string> values = new List<string>(entry.Value);
                switch (key.Substring(0, key.Length - 2))
                {
                    case "Clear":
                        {
                            string theValue1 = values[0];
                            string theValue2 = values[1];
                            updateScanFormClearScanned(theValue1, theValue2);
                            break;
                        }
                    case "RemoveExpected":
                        {
                            string theValue1 = values[0];
                            string theValue2 = values[1];
                            updateScanFormRemoveExpected(theValue1, theValue2);
                            break;
                        }
                    case "UpdateScannedPosition":
                        {
                            string theValue1 = values[0];
                            string theValue2 = values[1];
                            string theValue3 = values[2];
                            updateScanFormUpdateScannedPosition(theValue1, theValue2, theValue3);
                            break;
                        }
                    case "UpdateScanned":
                        {
                            string theValue1 = values[0];
                            string theValue2 = values[1];
                            string theValue3 = values[2];
                            string theValue4 = values[3];
                            string theValue5 = values[4];
                            updateScanFormUpdateScanned(theValue1, theValue2, theValue3, theValue4, theValue5);
                            break;

                        }
                    case "UpdateUnscanned":
                        {
                            string theValue1 = values[0];
                            string theValue2 = values[1];
                            string theValue3 = values[2];
                            string theValue4 = values[3];
                            string theValue5 = values[4];
                            updateScanFormUpdateUnscanned(theValue1, theValue2, theValue3, theValue4, theValue5);
                            break;
                        }
                    case "ProcessTag":
                        {
                            string theValue1 = values[0];
                            string theValue2 = values[1];
                            string theValue3 = values[2];
                            updateScanFormProcessTag(theValue1, theValue2, theValue3);
                            break;
                        }
                    case "DrawGuiLocation":
                        {
                            // do nothing
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// This and the next four helpers have effect only when called from the master
        /// configuration form and after the application's multiscan structures have been
        /// initialized; otherwise they return without change.
        /// </summary>
        private void updateScanFormClearScanned(string tagEPC, string tagId)
        {
            if (callingForm.Equals(CallingForm.MASTERCONFIG) && EmCheckApplication.multiscanStructuresInitialized)
            {
                EmCheckApplication.Current.clearTag(tagEPC, tagId);
            }
        }

        private void updateScanFormUpdateScannedPosition(string tagEPC, string tagId, string newPos)
        {
            if (callingForm.Equals(CallingForm.MASTERCONFIG) && EmCheckApplication.multiscanStructuresInitialized)
            {
                EmCheckApplication.Current.updateScannedPosition(tagEPC, tagId, newPos);
            }
        }

        private void updateScanFormUpdateScanned(string thePos, string oldEPC, string oldTagId, string newEPC, string newTagId)
        {
            if (callingForm.Equals(CallingForm.MASTERCONFIG) && EmCheckApplication.multiscanStructuresInitialized)
            {
                EmCheckApplication.Current.updateScannedTag(thePos, oldEPC, oldTagId, newEPC, newTagId);
            }
        }

        /// <summary>
        /// Unlike the other helpers, unscanned updates go to EltemexUtilShared rather than
        /// EmCheckApplication.Current.
        /// </summary>
        private void updateScanFormUpdateUnscanned(string thePos, string oldEPC, string oldTagId, string newEPC, string newTagId)
        {
            if (callingForm.Equals(CallingForm.MASTERCONFIG) && EmCheckApplication.multiscanStructuresInitialized)
            {
                EltemexUtilShared.updateUnscannedTag(thePos, oldEPC, oldTagId, newEPC, newTagId);
            }
        }

        private void updateScanFormProcessTag(string tagEPC, string tagId, string tagExp)
        {
            if (callingForm.Equals(CallingForm.MASTERCONFIG) && EmCheckApplication.multiscanStructuresInitialized)
            {
                // The fourth argument of processTag is passed as null.
                EmCheckApplication.Current.processTag(tagEPC, tagId, tagExp, null);
            }
        }

        /// <summary>
        /// The summary counters check only the calling form, not whether the multiscan structures
        /// are initialized.
        /// </summary>
        private void updateScanFormIncrPldSummary(string summaryCountKey)
        {
            if (callingForm.Equals(CallingForm.MASTERCONFIG))
            {
                EltemexUtilShared.incrPldSummary(summaryCountKey);
            }
        }
        private void updateScanFormDecrPldSummary(string summaryCountKey)
        {
            if (callingForm.Equals(CallingForm.MASTERCONFIG))
            {
                EltemexUtilShared.decrPldSummary(summaryCountKey);
            }
        }

        /// <summary>
        /// Switches the shown date between DMF and EXP. It first stores the shown date's current
        /// control values into dtDmf or dtExp, with its entered flag, through parseDateTimes. It
        /// then displays the other date. In calendar mode ("C"), the unknown-date box is ticked
        /// when the newly shown date has not been picked on the calendar, and cleared otherwise.
        /// </summary>
        private void BDateEntry_Click(object sender, EventArgs e)
        {
            // datePickerClicked is reset on every press, whether or not DMF and EXP are enabled.
            datePickerClicked = false;
            if (EltemexUtilShared.DMFAndEXPEnabled)
            {
                if (displayedDateType.Equals(DisplayedDateType.DMF))
                {
                    // parseDateTimes gets every possible input and chooses by the entry type: the
                    // calendar date, the typed text, the three spinner items, the short date
                    // pattern, the unknown flag and the blank date. It writes the result back
                    // through the two ref arguments.
                    EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI), enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition],
                     monthsList[monthSpinner.SelectedItemPosition], yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern,
                     unknownDateCheckBox.Checked, dtBlankDate, AppManager.Instance.Settings.SelectedEltemexDateEntryType,
                        ref dtDmf, ref isDmfEntered);
                    displayedDateType = DisplayedDateType.EXP;
                    // The date counts as required when date entry is not set as optional.
                    displayDate(DisplayedDateType.EXP, AppManager.Instance.Settings.SelectedEltemexDateEntryType, "EXP", !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional);
                }
                else
                {
                    EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI), enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition],
                    monthsList[monthSpinner.SelectedItemPosition], yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern,
                    unknownDateCheckBox.Checked, dtBlankDate, AppManager.Instance.Settings.SelectedEltemexDateEntryType,
                        ref dtExp, ref isExpEntered);
                    displayedDateType = DisplayedDateType.DMF;
                    displayDate(DisplayedDateType.DMF, AppManager.Instance.Settings.SelectedEltemexDateEntryType, "DMF", !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional);
                }
                if (EltemexUtilShared.DMFAndEXPEnabled && AppManager.Instance.Settings.SelectedEltemexDateEntryType == "C")
                {
                    if ((displayedDateType.Equals(DisplayedDateType.DMF) && !calendarDmfEntered) ||
                        (displayedDateType.Equals(DisplayedDateType.EXP) && !calendarExpEntered))
                    {
                        unknownDateCheckBox.Checked = true;
                        return;
                    }
                    unknownDateCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Reads a date value from a tag into returnDate and, when readDateType is the date
        /// currently shown, into the controls for dateFormat. Accepted lengths: 6 (MMYYYY), 8
        /// (YYYYMMDD) and 10 (YYYY?MM?DD, separators at indexes 4 and 7 skipped). Examples:
        /// "052025" gives month 05, year 2025 and no day; "2025-05-17" gives 17 May 2025. Any other
        /// length returns false with returnDate unchanged. The result is true only when the
        /// controls were updated.
        /// </summary>
        private bool populateDateControls(DisplayedDateType readDateType, string dateFormat, string readValue, ref DateTime returnDate)
        {
            bool dateDisplayed = false;
            string day = string.Empty;
            string month = string.Empty;
            string year = string.Empty;
            if (readValue.Length == 6)
            {
                month = readValue.Substring(0, 2);
                year = readValue.Substring(2, 4);
            }
            else if (readValue.Length == 8)
            {
                year = readValue.Substring(0, 4);
                month = readValue.Substring(4, 2);
                day = readValue.Substring(6, 2);
            }
            else if (readValue.Length == 10)
            {
                year = readValue.Substring(0, 4);
                month = readValue.Substring(5, 2);
                day = readValue.Substring(8, 2);
            }
            else
            {
                return false;
            }
            switch (dateFormat)
            {
                case "C":
                    {
                        // A six-character value has no day, so the last day of the month is used;
                        // "052025" becomes 31/05/2025.
                        string daToUse = string.IsNullOrEmpty(day) ? EltemexUtilShared.getLastDayOfMonth(month, year) : day;
                        if (readDateType.Equals(displayedDateType))
                        {
                            // ParseExact uses the fixed pattern dd/MM/yyyy; a value that does not
                            // form a valid date, such as month "13", throws here, as this case has
                            // no catch.
                            dtpDateEntry = DateTime.ParseExact(daToUse + "/" + month + "/" + year, "dd/MM/yyyy", formatProvider);
                            // SpecifyKind only marks the value as local time; the clock value
                            // stays the same.
                            dtpDateEntry = DateTime.SpecifyKind(dtpDateEntry, DateTimeKind.Local);
                            selectedDateEntry = dtpDateEntry;
                            calSelectedDateEditText.Text = selectedDateEntry.ToString("d", myDTFI);
                            unknownDateCheckBox.Checked = false;
                            dateDisplayed = true;
                        }
                        returnDate = DateTime.ParseExact(daToUse + "/" + month + "/" + year, "dd/MM/yyyy", formatProvider);
                        break;
                    }
                case "E":
                    {
                        int yearToUse = int.Parse(year);
                        int monthToUse = int.Parse(month);
                        // int.Parse and the DateTime constructor throw for non-numeric or
                        // out-of-range parts, and this case does not catch them.
                        int dayToUse = string.IsNullOrEmpty(day) ? int.Parse(EltemexUtilShared.getLastDayOfMonth(month, year)) : int.Parse(day);
                        if (readDateType.Equals(displayedDateType))
                        {
                            DateTime dt = new DateTime(yearToUse, monthToUse, dayToUse);
                            enteredDateEditText.Text = dt.ToString("d", myDTFI);
                            dateDisplayed = true;
                        }
                        returnDate = new DateTime(yearToUse, monthToUse, dayToUse);
                        break;
                    }
                case "F":
                case "L":
                case "S":
                    {
                        if (readDateType.Equals(displayedDateType))
                        {
                            // Each spinner is searched the same way: remember the selection, reset
                            // to 0, select the first matching item, and restore the remembered
                            // selection if position 0 is still selected. A match at index 0 is
                            // therefore treated like no match. Month items match on their first
                            // two characters, so an item starting "05" matches month "05".
                            int spinnerMonth = monthSpinner.SelectedItemPosition;
                            monthSpinner.SetSelection(0);
                            for (int j = 0; j < monthsList.Count; j++)
                            {
                                string monthNumber = string.Empty;
                                if (monthsList[j].Length > 1)
                                {
                                    monthNumber = monthsList[j].Substring(0, 2);
                                }
                                if (monthNumber.Equals(month))
                                {
                                    monthSpinner.SetSelection(j);
                                    break;
                                }
                            }
                            if (monthSpinner.SelectedItemPosition == 0)
                            {
                                monthSpinner.SetSelection(spinnerMonth);
                            }
                            int spinnerYear = yearSpinner.SelectedItemPosition;
                            yearSpinner.SetSelection(0);
                            for (int j = 0; j < yearsList.Count; j++)
                            {
                                // Year items are uppercased before comparison, while the year from
                                // the tag is compared as read.
                                if (yearsList[j].ToUpper().Equals(year))
                                { yearSpinner.SetSelection(j); break; }
                            }
                            if (yearSpinner.SelectedItemPosition == 0)
                            {
                                yearSpinner.SetSelection(spinnerYear);
                            }
                            // The day spinner is searched only for the "S" entry type; the other
                            // spinner types carry month and year only.
                            if ("S".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType))
                            {
                                int spinnerDay = daySpinner.SelectedItemPosition;
                                daySpinner.SetSelection(0);
                                for (int j = 0; j < daysList.Count; j++)
                                {
                                    if (daysList[j].ToUpper().Equals(day))
                                    { daySpinner.SetSelection(j); break; }
                                }
                                if (daySpinner.SelectedItemPosition == 0)
                                {
                                    daySpinner.SetSelection(spinnerDay);
                                }
                            }
                            dateDisplayed = true;
                        }
                        // The stored date depends on the entry-type setting, not on dateFormat.
                        // "F" uses the first of the month, "S" the day read from the tag, and any
                        // other type the last day of the month. With "S", a six-character value
                        // has an empty day, so parsing fails and the method returns false.
                        try
                        {
                            if ("F".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType))
                            {
                                returnDate = DateTime.ParseExact("01" + "/" + month + "/" + year, "dd/MM/yyyy", formatProvider);
                            }
                            else if ("S".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType))
                            {
                                returnDate = DateTime.ParseExact(day + "/" + month + "/" + year, "dd/MM/yyyy", formatProvider);
                            }
                            else
                            {
                                returnDate = DateTime.ParseExact(EltemexUtilShared.getLastDayOfMonth(month, year) + "/" + month + "/" + year, "dd/MM/yyyy", formatProvider);
                            }
                        }
                        catch
                        {
                            return false;
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            return dateDisplayed;
        }

        /// <summary>
        /// Puts dtDmf, dtExp or, for any other type, dtLimit into the label and controls for
        /// dateFormat. Unlike populateDateControls, it always writes to the controls and has no
        /// return value.
        /// </summary>
        private void displayDate(DisplayedDateType dateType, string dateFormat, string dateDesc, bool required)
        {
            DateTime dtm;
            if (dateType.Equals(DisplayedDateType.DMF))
            {
                dtm = dtDmf;
            }
            else if (dateType.Equals(DisplayedDateType.EXP))
            {
                dtm = dtExp;
            }
            else
            {
                dtm = dtLimit;
            }
            setDateLabel(dateType, dateFormat, dateDesc, required);
            // Day and month are padded to two digits, e.g. 7 becomes "07", so they compare equal
            // to spinner items; the year is the full number, e.g. "2025".
            string day = dtm.Day.ToString().PadLeft(2, '0');
            string month = dtm.Month.ToString().PadLeft(2, '0');
            string year = dtm.Year.ToString();
            switch (dateFormat)
            {
                case "C":
                    {
                        // In calendar mode a date not yet picked on the calendar shows today at
                        // midnight local time; a picked date shows its stored value.
                        if (
                             (dateType.Equals(DisplayedDateType.DMF) && !calendarDmfEntered) ||
                             (dateType.Equals(DisplayedDateType.EXP) && !calendarExpEntered)
                           )
                        {
                            dtpDateEntry = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local);
                            selectedDateEntry = dtpDateEntry;
                            calSelectedDateEditText.Text = dtpDateEntry.ToString("d", myDTFI);
                        }
                        else
                        {
                            string dayToUse = string.IsNullOrEmpty(day) ? EltemexUtilShared.getLastDayOfMonth(month, year) : day;
                            dtpDateEntry = new DateTime(int.Parse(year), int.Parse(month), int.Parse(dayToUse), 0, 0, 0, DateTimeKind.Local);
                            selectedDateEntry = dtpDateEntry;
                            calSelectedDateEditText.Text = dtpDateEntry.ToString("d", myDTFI);
                        }
                        break;
                    }
                case "E":
                    {
                        // For text entry a blank date clears the field rather than showing the
                        // placeholder date.
                        if (dtm.Equals(dtBlankDate))
                        {
                            enteredDateEditText.Text = string.Empty;
                        }
                        else
                        {
                            int yearToUse = int.Parse(year);
                            int monthToUse = int.Parse(month);
                            int dayToUse = string.IsNullOrEmpty(day) ? int.Parse(EltemexUtilShared.getLastDayOfMonth(month, year)) : int.Parse(day);
                            DateTime dt = new DateTime(yearToUse, monthToUse, dayToUse);
                            enteredDateEditText.Text = dt.ToString("d", myDTFI);
                        }
                        break;
                    }
                case "F":
                case "L":
                case "S":
                    {
                        // Both adapters are reset before any selection is made, so the searches
                        // below run over monthsList and yearsList as they stand after these calls.
                        // The year adapter is chosen by displayedDateType, not by the dateType
                        // argument.
                        resetMonthAdapter(!required);
                        var currDayId = yearsList[yearSpinner.SelectedItemPosition];
                        resetYearAdapter(displayedDateType.Equals(DisplayedDateType.DMF), !required);
                        monthSpinner.SetSelection(0);
                        // A blank date leaves the month, year and day spinners at position 0.
                        if (!dtm.Equals(dtBlankDate))
                        {
                            for (int j = 0; j < monthsList.Count; j++)
                            {
                                string monthNumber = string.Empty;
                                if (monthsList[j].Length > 1)
                                {
                                    monthNumber = monthsList[j].Substring(0, 2);
                                }
                                if (monthNumber.Equals(month))
                                {
                                    monthSpinner.SetSelection(j);
                                    break;
                                }
                            }
                        }
                        yearSpinner.SetSelection(0);
                        if (!dtm.Equals(dtBlankDate))
                        {
                            for (int j = 0; j < yearsList.Count; j++)
                            {
                                if (yearsList[j].Equals(year))
                                {
                                    yearSpinner.SetSelection(j);
                                    break;
                                }
                            }
                        }
                        if ("S".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType))
                        {
                            var currIndex = daySpinner.SelectedItemPosition;
                            daySpinner.SetSelection(0);
                            if (!dtm.Equals(dtBlankDate))
                            {
                                for (int j = 0; j < daysList.Count; j++)
                                {
                                    if (daysList[j].Equals(day))
                                    {
                                        daySpinner.SetSelection(j);
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// Looks up the tag's attributes under the type and subtype selected in settings, using the
        /// trimmed tag text. When the attributes exist and are marked NotAccomplished, it runs the
        /// post-replacement messages. A false result from them clears swapConfirmed and
        /// swapPerformed and returns false. An empty tag, missing attributes or an accomplished tag
        /// all return true.
        /// </summary>
        private async Task<bool> callPostReplacementMessages(string tagToCheck)
        {
            if (tagToCheck.Length > 0)
            {
                EquipmentTag thisTag = new EquipmentTag(AppManager.Instance.Settings.SelectedEltemexType, AppManager.Instance.Settings.SelectedEltemexSubType, tagToCheck.Trim());
                EquipmentTagAttributes thisTagAttributes;
                if (AppManager.Instance.DataProvider.TagAttributes.TryGetValue(thisTag, out thisTagAttributes))
                {
                    if (thisTagAttributes != null && thisTagAttributes.NotAccomplished)
                    {
                        if (!await EmCheckApplication.processPostReplacementMessages(this, eltemexType, eltemexSubType, tagToCheck))
                        {
                            swapConfirmed = false;
                            swapPerformed = false;
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }
}
