/*
 * Handles navigation and lifecycle for the induction scan screen. Menu items, the back key and
 * returned activities set `action` and then call validateTag or performPreBackAction. Those run a
 * duplicate-tag check and limit-date capture, then hand over to performPostNextAction or
 * performPostPrevAction, which move `index` or `subComponentIndex` and rebuild the form with
 * initForm or initSubComponent. When the serial number must be confirmed, confirmSerialNumber
 * starts ConfirmSerActivity with request code 125, and OnActivityResult resumes the same routing
 * from the stored `action`. Focus is saved before validation so it can be put back if that
 * confirmation is cancelled, and the selected reader-type string decides which hardware hooks are
 * enabled, disabled or released.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Zebra.Rfid.Api3;
using System;
using System.Collections.Generic;
using Android.Graphics;
using Java.Lang;
using Android.Support.V4.App;
using static Android.Views.ViewGroup;
using System.Threading.Tasks;
using com.solradex.emcheck.android.scan;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using static AeroCheckSharedLib.Utilities.Constants;

namespace com.solradex.emcheck.android.induction
{
    /// <summary>
    /// The InductionScanActivity class.
    /// </summary>
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Fills EmCheckApplication.Current.PldContents for the current `pld` and `eltemexType`,
        /// then opens MultiLocContentsActivity with request code 0. The first pass adds one entry
        /// per expected tag with an empty scanned id. The second pass writes scanned values into
        /// those same entries.
        /// </summary>
        private void performLoc()
        {
            foreach (KeyValuePair<EquipmentPosition, EquipmentTag> entry in AppManager.Instance.DataProvider.TagInPosition)
            {
                // Only positions matching both the current pld and eltemex type are taken. Other
                // pld values or types in TagInPosition are ignored.
                if (entry.Key.Pld.Equals(pld) && entry.Key.EltemexType.Equals(eltemexType))
                {
                    // Positions without an entry in PositionAttributes keep an empty display
                    // field, so their key ends in a bare separator.
                    string displayAttribute = string.Empty;
                    EquipmentPositionAttributes value = null;
                    if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(entry.Key, out value))
                    {
                        displayAttribute = value.DisplayField;
                    }

                    // Key layout is "type|subtype|sequence|display". For example, type "A",
                    // subtype "B", sequence 3 and no attributes give "A|B|3|". The second pass
                    // must rebuild exactly this string to find the entry.
                    string locationDetailsHashKey = entry.Key.EltemexType + "|" + entry.Key.EltemexSubType + "|" + entry.Key.PldSequence.ToString() + "|" + displayAttribute;
                    ExpectedAndScannedTags exp_scannedTag = new ExpectedAndScannedTags();
                    exp_scannedTag.ExpectedTagId = entry.Value.TagId;
                    // Starts empty and is filled in by the second pass only when a scanned tag
                    // exists for the same position.
                    exp_scannedTag.ScannedTagId = string.Empty;
                    EmCheckApplication.Current.PldContents.Add(locationDetailsHashKey, exp_scannedTag);
                }
            }

            // Walks every sub type of the current eltemex type, independently of which positions
            // the first pass found.
            foreach (EquipmentSubType sub in AppManager.Instance.DataProvider.EquipmentSubTypesList[eltemexType])
            {
                // Sequences are probed from 1 upward for each sub type.
                int pldSeq = 1;

                // Stops at the first sequence with no scanned tag. If sequences 1, 2 and 4 were
                // scanned, only 1 and 2 are copied and 4 is never reached.
                while (true)
                {
                    EltemexReadTag eTagRead = null;
                    // Builds the lookup key for ScannedTags from the current pld, the probed
                    // sequence, the eltemex type and the sub type's IdKey.
                    EquipmentPosition pos = new EquipmentPosition(pld, pldSeq, eltemexType, sub.IdKey);

                    if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue(pos, out eTagRead))
                    {
                        EquipmentPositionAttributes value = null;
                        string displayAttribute = string.Empty;

                        if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(pos, out value))
                        {
                            displayAttribute = value.DisplayField;
                        }

                        // Type and sub type come from the read tag, not from `pos`. They must
                        // equal the expected position's values for the lookup below to hit the
                        // entry built in the first pass.
                        string locationDetailsHashKey = eTagRead.EltemexType + "|" + eTagRead.EltemexSubType + "|" + pos.PldSequence.ToString() + "|" + displayAttribute;
                        // The stored value is cast back to ExpectedAndScannedTags and updated in
                        // place, so the entry already in PldContents carries the scanned data.
                        ExpectedAndScannedTags exp_scannedTag = (ExpectedAndScannedTags)EmCheckApplication.Current.PldContents[locationDetailsHashKey];
                        exp_scannedTag.ScannedTagId = eTagRead.Tag;
                        exp_scannedTag.ScannedTagExp = eTagRead.Exp;
                        exp_scannedTag.ScannedTagPartNo = eTagRead.Pno;
                        pldSeq++;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // Request code 0 is not handled in OnActivityResult, so nothing runs here when that
            // screen returns.
            this.StartActivityForResult(typeof(MultiLocContentsActivity), 0);
        }

        /// <summary>
        /// Remembers which input control currently has focus, so restoreFocusedField can return to
        /// it after the serial confirmation screen is cancelled. The checks run in a fixed order
        /// and the first focused control wins. If none has focus, focusedControl stays null.
        /// </summary>
        private void storeFocusedField()
        {
            // Cleared first so a control saved on an earlier call is never restored by mistake.
            focusedControl = null;
            if (bTriggerMode.HasFocus)
            {
                focusedControl = bTriggerMode;
                return;
            }

            if (tagOffEditText.HasFocus)
            {
                focusedControl = tagOffEditText;
                return;
            }

            if (tidEditText.HasFocus)
            {
                focusedControl = tidEditText;
                return;
            }

            if (bLoc.HasFocus)
            {
                focusedControl = bLoc;
                return;
            }

            if (bScan.HasFocus)
            {
                focusedControl = bScan;
                return;
            }

            if (pnoSpinner.HasFocus)
            {
                focusedControl = pnoSpinner;
                return;
            }

            if (enteredDateEditText.HasFocus)
            {
                focusedControl = enteredDateEditText;
                return;
            }

            if (daySpinner.HasFocus)
            {
                focusedControl = daySpinner;
                return;
            }

            if (monthSpinner.HasFocus)
            {
                focusedControl = monthSpinner;
                return;
            }

            if (yearSpinner.HasFocus)
            {
                focusedControl = yearSpinner;
                return;
            }

            if (unknownDateCheckBox.HasFocus)
            {
                focusedControl = unknownDateCheckBox;
                return;
            }

            if (damagedCheckBox.HasFocus)
            {
                focusedControl = damagedCheckBox;
                return;
            }

            if (scanItemManuallyCheckBox.HasFocus)
            {
                focusedControl = scanItemManuallyCheckBox;
                return;
            }

            if (serEditText.HasFocus)
            {
                focusedControl = serEditText;
                return;
            }

            if (bClear.HasFocus)
            {
                focusedControl = bClear;
                return;
            }
        }

        /// <summary>
        /// Requests focus only when a control was saved and has since lost focus. A null
        /// focusedControl leaves focus where it is.
        /// </summary>
        private void restoreFocusedField()
        {
            if (focusedControl != null && !focusedControl.HasFocus)
            {
                focusedControl.RequestFocus();
            }
        }

        /// <summary>
        /// Entry point for Next, Prev, Save, and Back-with-save. It is async void, so callers carry
        /// on before its awaited steps finish, and the routing that follows depends on the current
        /// `action`.
        /// </summary>
        private async void validateTag()
        {
            if (!isFormBlank())
            {
                // Saved before any focus change below, so a cancelled serial confirmation can
                // restore it.
                storeFocusedField();
                // The duplicate check runs when the Emsecure setting is on or the tag id field has
                // focus. When the tag-off field is visible and requested with "Y", focus moves
                // there instead and tidLostFocus is not called. In that case duplicateScanned
                // keeps the value from its last call.
                if (AppManager.Instance.Settings.SelectedEltemexEmsecure || tidEditText.HasFocus)
                {
                    if (tagOffEditText.Visibility == ViewStates.Visible && AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("Y"))
                    {
                        tagOffEditText.RequestFocus();
                    }
                    else
                    {
                        await tidLostFocus();
                    }

                    // tidLostFocus has already shown the message and cleared the tag id field, so
                    // navigation stops here.
                    if (duplicateScanned)
                        return;
                }

                // Handles the case of exactly one limit and no dates. The entered date is parsed
                // into dtLimit, and isLimitEntered reports whether a usable value came out.
                if (datesCount == 0 && limitCount == 1)
                {
                    PartLimitDetail limit = EltemexUtilShared.getPartLimitDetail(eltemexType, eltemexSubType, pno, currentLimitId);
                    if (limit != null)
                    {
                        EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI), enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition], monthsList[monthSpinner.SelectedItemPosition], yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern, unknownDateCheckBox.Checked, dtBlankDate, limit.DateFormat, ref dtLimit, ref isLimitEntered);

                        if (isLimitEntered)
                        {
                            // The Limits map is created on first use or emptied, so it holds only
                            // the single current limit afterwards.
                            if (subComponentDetail.Limits == null)
                                subComponentDetail.Limits = new Dictionary<int, LimitDetail>();
                            else
                                subComponentDetail.Limits.Clear();

                            // "L" marks the entered date as the last date. The stored value is
                            // that date plus the limit's life in years and months. Any other value
                            // stores the entered date unchanged. Both are written in
                            // year-month-day form.
                            if (limit.NextOrLast.Equals("L"))
                            {
                                int lifeYears = 0;
                                int lifeMonths = 0;

                                EltemexUtilShared.getLimitLife(eltemexType, eltemexSubType, pno, currentLimitId, ref lifeYears, ref lifeMonths);
                                DateTime nextLimitDate = EltemexUtilShared.calculateLimitDateFromLife(dtLimit, lifeYears, lifeMonths, limit.DateFormat, true);
                                subComponentDetail.Limits.Add(currentLimitId, new LimitDetail(currentLimitId, nextLimitDate.ToString("yyyy-MM-dd")));
                            }
                            else
                            {
                                subComponentDetail.Limits.Add(currentLimitId, new LimitDetail(currentLimitId, dtLimit.ToString("yyyy-MM-dd")));
                            }
                        }
                    }
                }
                
                // A false result with Prev goes back without saving. A false result with any other
                // action, or a true result, causes no navigation in this method.
                if (!await validateEntries())
                {
                    if (action.Equals(ActionMode.Prev))
                    {
                        performPostPrevAction(false);
                        return;
                    }
                }
            }
            else //Form is blank
            {
                // A blank form skips the save: Next and Save advance and Prev goes back, both with
                // update false. A blank form with Back does nothing here.
                if (action.Equals(ActionMode.Next) || action.Equals(ActionMode.Save))
                    performPostNextAction(false);
                else if (action.Equals(ActionMode.Prev))
                    performPostPrevAction(false);
            }
        }

        /// <summary>
        /// Moves forward after a save. It optionally awaits updateTag, then either advances the
        /// main index and rebuilds the form, or steps to the next sub-component. It can also close
        /// the screen or return Ok to the calling activity.
        /// </summary>
        private async void performPostNextAction(bool update)
        {
            Counts c = null;

            if (update)
                await updateTag();

            bClear.Visibility = ViewStates.Gone;

            // Takes the main branch when there are no sub-components or the last one has just been
            // handled. Otherwise the else branch advances the sub-component.
            if (subComponentCount == 0 || subComponentIndex == subComponentCount)
            {
                // At the last location of a non-multiline call, the screen closes when this
                // subtype's summary shows all expected items scanned, or when no summary exists.
                // For example, expected 5 and scanned 3 falls through to the check below.
                if (!callingForm.Equals(CallingForm.ELTEMEXInductionMultilineFromMainActivity) && index.Equals(GetCount() - 1))
                {
                    if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(thisAssemblyLocation.PldEltemexSubTypeSummaryKey, out c))
                    {
                        if (c.ExpectedCounter <= c.ScannedCounter)
                        {
                            await EmCheckApplication.DisplayAlertMsgUI(this, "No more locations to process");
                            releaseReaderAndClose();
                            return;
                        }
                    }
                    else
                    {
                        await EmCheckApplication.DisplayAlertMsgUI(this, "No more locations to process");
                        releaseReaderAndClose();
                        return;
                    }
                }

                // Multiline calls from the main activity always end here. The caller depends on
                // the Ok result.
                if (callingForm.Equals(CallingForm.ELTEMEXInductionMultilineFromMainActivity))
                {
                    // Set result OK. Do not remove this!!!
                    ReleaseReader();
                    SetResult(Result.Ok);
                    this.Finish();
                    return;
                }

                // Every non-multiline call still at the last index closes here, including those
                // whose summary showed items left.
                if (index.Equals(GetCount() - 1))
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this, "No more locations to process");
                    releaseReaderAndClose();
                    return;
                }

                // With sequences available, each save advances one location. Without them, the
                // index only advances once the summary shows all items scanned. For example,
                // expected 4 and scanned 2 keeps the same index for another scan.
                if (isPldSequenceAvailable)
                {
                    index++;
                }
                else
                {
                    if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(thisAssemblyLocation.PldEltemexSubTypeSummaryKey, out c) && c.ExpectedCounter <= c.ScannedCounter && !index.Equals(GetCount() - 1))
                    {
                        index++;
                    }
                }

                // Clears the shared last read tag before the form is rebuilt for the new index.
                EmCheckApplication.ReadTag = null;
                initForm();
            }
            else
            {
                // When subComponentIndex reaches subComponentCount, the next call takes the main
                // branch instead.
                subComponentIndex++;
                initSubComponent();
            }

        }

        /// <summary>
        /// Mirror of performPostNextAction for going back. At index 0 of a non-multiline call it
        /// only shows a message and does not close. A multiline call at index 0 keeps index 0 and
        /// rebuilds the form.
        /// </summary>
        private async void performPostPrevAction(bool update)
        {
            if (update)
                await updateTag();

            bClear.Visibility = ViewStates.Gone;

            if (subComponentCount == 0 || subComponentIndex == 0)
            {
                if (!callingForm.Equals(CallingForm.ELTEMEXInductionMultilineFromMainActivity) && index == 0)
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this, "No more locations to process");
                    return;
                }

                if (index > 0)
                    index--;

                EmCheckApplication.ReadTag = null;
                initForm();
            }
            else
            {
                // Index 0 stands for the main component, so stepping back to it rebuilds the main
                // form rather than a sub-component form.
                subComponentIndex--;

                if (subComponentIndex == 0) //go back to main component
                    initForm();
                else
                    initSubComponent();
            }
        }

        /// <summary>
        /// Runs for the back menu item and the back key. It repeats validateTag's duplicate check,
        /// then asks for confirmation before closing. OnBackPressed does not change `action`, so a
        /// save started from here uses whatever `action` holds.
        /// </summary>
        private async void performPreBackAction()
        {
            /// Back menu action and on back pressed

            storeFocusedField();

            if (AppManager.Instance.Settings.SelectedEltemexEmsecure || tidEditText.HasFocus)
            {
                if (tagOffEditText.Visibility == ViewStates.Visible && AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("Y"))
                {
                    tagOffEditText.RequestFocus();
                }
                else
                {
                    await tidLostFocus();
                }

                if (duplicateScanned)
                    return;
            }

            // In a sub-component, No keeps the screen open. Yes falls through to close without
            // saving.
            if (isSubComponent)
            {
                if (await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, "Sure to cancel?", caption: null, MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1) == ViewResult.No)
                    return;
            }
            else if ((tidEditText.Text != null && !tidEditText.Text.Trim().Equals(string.Empty)) || scanItemManuallyCheckBox.Checked)
            {
                if (await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, "Do you want to save this tag?", caption: null, MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1) == ViewResult.Yes)
                {
                    // Saving goes through validateTag, and the close happens later through the
                    // Back routing rather than here.
                    validateTag();
                    return;
                }
            }

            releaseReaderAndClose();
        }

        /// <summary>
        /// Confirms the Serial Number.
        /// </summary>
        private bool confirmSerialNumber()
        {
            // Serial confirmation applies only when the setting is on and the serial read from the
            // 2D barcode differs from the field text. The comparison here uses the untrimmed text.
            // When confirmation is not needed, the action is routed directly and the method
            // returns true.
            bool matched = true;
            if (AppManager.Instance.Settings.SelectedEltemexConfirmSerialNo && !serFrom2DBarcode.Equals(serEditText.Text))
            {
                matched = false;

                EquipmentTagAttributes newTag = null;
                EquipmentTag scannedTag = new EquipmentTag(AppManager.Instance.Settings.SelectedEltemexType, AppManager.Instance.Settings.SelectedEltemexSubType, tidEditText.Text.Trim());

                // Attributes are looked up in STagAttributes first, then TagAttributes. If neither
                // has the tag, newTag stays null and matched stays false.
                if (!AppManager.Instance.DataProvider.STagAttributes.TryGetValue(scannedTag, out newTag))
                {
                    AppManager.Instance.DataProvider.TagAttributes.TryGetValue(scannedTag, out newTag);
                }

                if (newTag != null)
                {
                    matched = newTag.Ser.Equals(serEditText.Text.Trim());
                }

                // An unknown tag or a differing serial opens ConfirmSerActivity. Routing then
                // resumes in OnActivityResult under request code 125, and false tells the caller
                // that confirmation is pending.
                if (!matched)
                {
                    Intent intent = new Intent(this, typeof(ConfirmSerActivity));
                    StartActivityForResult(intent, 125);
                    return false;
                }
            }

            // Routes on the stored action: Back saves and closes, Prev saves and goes back, and
            // every other action saves and goes forward.
            if (matched)
            {
                if (action.Equals(ActionMode.Back))
                    performPostBackAction();
                else if (action.Equals(ActionMode.Prev))
                    performPostPrevAction(true);
                else
                    performPostNextAction(true);
            }

            return true;
        }

        /// <summary>
        /// Method that is invoked when activity is returned back. 
        /// Used for redirecting back to main induction screen.
        /// </summary>
        /// <param name="requestCode"></param>
        /// <param name="resultCode"></param>
        /// <param name="data"></param>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum]Result resultCode, Intent data)
        {
            // Code 125 is the serial confirmation. Cancel returns focus to the control saved
            // before validation. Otherwise the re-entered serial must equal the trimmed field text
            // before the same action routing as confirmSerialNumber runs.
            if (requestCode == 125)
            {
                if (resultCode == Result.Canceled)
                {
                    restoreFocusedField();
                    return;
                }

                string confirmSerialNumber = data.GetStringExtra("confirm_serial_number");
                if (!serEditText.Text.Trim().Equals(confirmSerialNumber))
                {
                    // On mismatch, focus goes to the serial field and no navigation happens, so
                    // the user can retry.
                    EmCheckApplication.DisplayAlertMsg(this, "Serial numbers entered do not match. Please retry.");
                    serEditText.RequestFocus();
                    return;
                }

                if (action.Equals(ActionMode.Back))
                    performPostBackAction();
                else if (action.Equals(ActionMode.Prev))
                    performPostPrevAction(true);
                else
                    performPostNextAction(true);
            }
            else if (requestCode == 20) // DMF, EXP date change
            {
                // A missing or unparsable extra makes Parse throw, which is caught, so dtDmf or
                // dtExp keeps its previous value.
                try { dtDmf = DateTime.Parse(data.GetStringExtra("dtDmf")); } catch (System.Exception) { /*nothing*/}
                try { dtExp = DateTime.Parse(data.GetStringExtra("dtExp")); } catch (System.Exception) { /*nothing*/}

                // Missing boolean extras default to false.
                blankTag = data.GetBooleanExtra("blankTag", false);

                isDmfEntered = data.GetBooleanExtra("isDmfEntered", false);
                isExpEntered = data.GetBooleanExtra("isExpEntered", false);
                calendarDmfEntered = data.GetBooleanExtra("calendarDmfEntered", false);
                calendarExpEntered = data.GetBooleanExtra("calendarExpEntered", false);

                // Only "NEXT" continues navigation. Any other menuAction only applies the returned
                // values to the form state.
                if (data.GetStringExtra("menuAction").Equals("NEXT"))
                {
                    action = ActionMode.Next;
                    validateTag();
                }
            }
        }

        /// <summary>
        /// Used for Back once the serial is confirmed. It saves the current tag, then releases the
        /// reader and closes the screen.
        /// </summary>
        private void performPostBackAction()
        {
            updateTag();
            releaseReaderAndClose();
        }

        /// <summary>
        /// Handles a removed (tag-off) tag once its field loses focus. It checks where the removed
        /// tag was expected, asks the user to confirm mismatches, and for a tag expected in another
        /// pld either moves it with processTagOff or closes the screen. tagOffLostFocusProcessed
        /// and tagOffValueProcessed stop the same value from being handled twice.
        /// </summary>
        private async void tagOffLostFocus()
        {
            if (!string.IsNullOrEmpty(tagOffEditText.Text.Trim()))
            {
                // Runs only when this value has not already been handled. Retyping the value
                // already processed skips all checks.
                if (!tagOffLostFocusProcessed && !tagOffEditText.Text.Equals(tagOffValueProcessed))
                {
                    bool expectedLocationOfRemovedTagIsNonScanControl = false;
                    EquipmentPosition expectedLocationOfRemovedTag = null;

                    EquipmentTag removedTag = new EquipmentTag(eltemexType, eltemexSubType, tagOffEditText.Text.Trim());

                    // The expected tag here is read through the indexer, so thisAssemblyLocation
                    // must be a key in TagInPosition.
                    EquipmentTag tagExpectedInThisLocation = AppManager.Instance.DataProvider.TagInPosition[thisAssemblyLocation];

                    bool expectedLocationOfRemovedTagPresent = false;

                    // A position found for a different eltemex type or subtype is treated as if
                    // the removed tag had no expected position.
                    if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(removedTag, out expectedLocationOfRemovedTag) && expectedLocationOfRemovedTag.EltemexType.Equals(eltemexType) && expectedLocationOfRemovedTag.EltemexSubType.Equals(eltemexSubType))
                    {
                        expectedLocationOfRemovedTagPresent = true;
                    }

                    if (expectedLocationOfRemovedTagPresent)
                    {
                        // Same pld, different sequence: the user must confirm replacing.
                        // pldSequence is a string parsed here, so a non-numeric value throws
                        // FormatException.
                        if (expectedLocationOfRemovedTag.Pld.Equals(pld) && expectedLocationOfRemovedTag.EltemexType.Equals(eltemexType) && expectedLocationOfRemovedTag.EltemexSubType.Equals(eltemexSubType) && expectedLocationOfRemovedTag.PldSequence != int.Parse(pldSequence))
                        {
                            if (await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, string.Format("You should be replacing component with tag {0}. Are you replacing the correct item?", tagExpectedInThisLocation.TagId), null, MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1) == ViewResult.No)
                            {
                                tagOffEditText.Text = string.Empty;
                                if (!tagOffEditText.HasFocus)
                                    tagOffEditText.RequestFocus();
                                return;
                            }
                        }
                        else if (expectedLocationOfRemovedTag.EltemexType.Equals(eltemexType) && expectedLocationOfRemovedTag.EltemexSubType.Equals(eltemexSubType) && expectedLocationOfRemovedTag.Pld != null && !expectedLocationOfRemovedTag.Pld.Equals(pld))
                        {
                            if (await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, string.Format("Component with tag {0} expected in position {1}. Are you at the correct location?", tagOffEditText.Text.Trim(), expectedLocationOfRemovedTag.Pld), null, MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1) == ViewResult.No)
                            {
                                tagOffEditText.Text = string.Empty;
                                if (!tagOffEditText.HasFocus)
                                    tagOffEditText.RequestFocus();
                                return;
                            }

                            if (!thisAssemblyLocation.Equals(expectedLocationOfRemovedTag))
                            {
                                EquipmentTagAttributes stTag = null;
                                EquipmentTagAttributes tTag = null;

                                // Stops when the removed tag has attributes in STagAttributes that
                                // either differ from or are missing in TagAttributes. The user is
                                // told to clear the tag at its expected position, and the screen
                                // closes.
                                if ((AppManager.Instance.DataProvider.STagAttributes.TryGetValue(removedTag, out stTag) && AppManager.Instance.DataProvider.TagAttributes.TryGetValue(removedTag, out tTag) && !stTag.Equals(tTag)) || (tTag == null && stTag != null))
                                {
                                    await EmCheckApplication.DisplayAlertMsgUI(this, string.Format("Please go to position {0} and clear the tag there.", expectedLocationOfRemovedTag.Pld));
                                    tagOffEditText.Text = string.Empty;
                                    releaseReaderAndClose();
                                    return;
                                }

                                Dictionary<string, List<string>> toFromAssemblyLocPair = new Dictionary<string, List<string>>();

                                // processTagOff fills toFromAssemblyLocPair and may set
                                // expectedLocationOfRemovedTagIsNonScanControl.
                                // processScanFormUpdates then applies those location pairs to this
                                // form.
                                EltemexUtilShared.processTagOff(pld, eltemexType, eltemexSubType, thisAssemblyLocation, expectedLocationOfRemovedTag, removedTag, tagExpectedInThisLocation, expectedEpc, expectedTag, ref expectedLocationOfRemovedTagIsNonScanControl, ref toFromAssemblyLocPair);

                                processScanFormUpdates(toFromAssemblyLocPair);
                            }

                            // Fill-main callers stay on the screen. Other callers are sent to the
                            // expected position and the screen closes, unless that position is a
                            // non-scan control.
                            if (!callingForm.Equals(CallingForm.ELTEMEXInductionFillMainActivity) && !expectedLocationOfRemovedTagIsNonScanControl)
                            {
                                await EmCheckApplication.DisplayAlertMsgUI(this, string.Format("Please go to position {0} and replace the item there.", expectedLocationOfRemovedTag.Pld));
                                tagOffEditText.Text = string.Empty;
                                releaseReaderAndClose();
                            }
                        }
                    }//end expectedLocationOfRemovedTagPresent
                    else if (!string.IsNullOrEmpty(tagExpectedInThisLocation.TagId))
                    { // Check if the tag that is being removed is any tag expected in the current location
                        if (await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, string.Format("Component with tag {0} is expected in this location. Are you replacing the correct item?", tagExpectedInThisLocation.TagId), null, MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1) == ViewResult.No)
                        {
                            tagOffEditText.Text = string.Empty;
                            if (!tagOffEditText.HasFocus)
                                tagOffEditText.RequestFocus();
                            return;
                        }


                        tagOffLostFocusProcessed = true;
                        tagOffValueProcessed = tagOffEditText.Text;
                        tidEditText.RequestFocus();
                    }
                    else
                    {
                        // Neither the removed tag nor this location has an expected tag, so
                        // nothing is checked and the value is simply marked processed.
                        tagOffLostFocusProcessed = true;
                    }
                }
                else
                {
                    tagOffLostFocusProcessed = true;
                }
            }
            else
            {
                tagOffLostFocusProcessed = true;
            }
        }

        /// <summary>
        /// Checks whether the typed tag id is already recorded at another position. The returned
        /// task is always already completed: true means the tag may be used and false means a
        /// duplicate. duplicateScanned is set for callers that only read the flag.
        /// </summary>
        private Task<bool> tidLostFocus()
        {
            // Reset on every call, so an empty field or a caller outside the two induction modes
            // reports no duplicate.
            duplicateScanned = false;
            var taskCompletionSource = new TaskCompletionSource<bool>();
            if (!string.IsNullOrEmpty(tidEditText.Text))	//1st empty check
            {
                // The duplicate check applies only to the fill and multiline induction modes. The
                // id is compared trimmed and upper-cased.
                if (callingForm.Equals(CallingForm.ELTEMEXInductionFillMainActivity) || callingForm.Equals(CallingForm.ELTEMEXInductionMultilineFromMainActivity))
                {
                    string alreadyScannedPos = string.Empty;
                    if (EltemexUtilShared.isTagAlreadyScanned(tidEditText.Text.Trim().ToUpper(), pld, eltemexType, eltemexSubType, pldSequence, ref alreadyScannedPos))
                    {
                        // On a duplicate, the message shows without waiting, focus returns to the
                        // field and the field is cleared so a new tag can be scanned.
                        EmCheckApplication.DisplayAlertMsg(this, "Tag " + tidEditText.Text.Trim().ToUpper() + " already recorded in position " + alreadyScannedPos);
                        if (!tidEditText.HasFocus)
                            tidEditText.RequestFocus();
                        duplicateScanned = true;
                        tidEditText.Text = string.Empty;
                        taskCompletionSource.SetResult(false);
                        return taskCompletionSource.Task;
                    }
                }
            }

            taskCompletionSource.SetResult(true);
            return taskCompletionSource.Task;
        }

        /// <summary>
        /// Keeps references to the Next, Prev and Save items so their enabled state can be changed
        /// later without looking them up again.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.main, menu);

            mNextMenuItem = menu.FindItem(Resource.Id.action_next);
            mPrevMenuItem = menu.FindItem(Resource.Id.action_prev);
            mSaveMenuItem = menu.FindItem(Resource.Id.action_save);

            return true;
        }

        /// <summary>
        /// Runs each time the menu is prepared, so the enabled state of the items and buttons
        /// always reflects the current index.
        /// </summary>
        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            setMenuItems(true);
            initialiseNavigationButtons(true);

            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Enables or disables the Next and Prev buttons, and their menu items when
        /// initialiseMenuItems is true, based on the current index, sub-component state and calling
        /// form. False updates only the buttons. The pbtn button is hidden on every call.
        /// </summary>
        private void initialiseNavigationButtons(bool initialiseMenuItems)
        {
            if (isSubComponent)
            {
                // For a sub-component at the last index of a non-multiline call, Next is disabled
                // only when sequences are available and is otherwise left as it was. Prev is not
                // changed anywhere in this branch.
                if (!callingForm.Equals(CallingForm.ELTEMEXInductionMultilineFromMainActivity) && index.Equals(GetCount() - 1))
                {
                    if (isPldSequenceAvailable)
                    {
                        if (initialiseMenuItems)
                            mNextMenuItem.SetEnabled(false);

                        bNext.Enabled = false;
                    }
                }
                else
                {
                    if (initialiseMenuItems)
                        mNextMenuItem.SetEnabled(true);

                    bNext.Enabled = true;
                }
            }
            else
            {
                // On the main component of a non-multiline call, Next is disabled at the last
                // index and Prev at index 0. For example, GetCount of 1 disables both. Multiline
                // calls always enable Next and leave Prev unchanged.
                if (!callingForm.Equals(CallingForm.ELTEMEXInductionMultilineFromMainActivity))
                {
                    if (index.Equals(GetCount() - 1))
                    {
                        if (initialiseMenuItems)
                            mNextMenuItem.SetEnabled(false);

                        bNext.Enabled = false;
                    }
                    else
                    {
                        if (initialiseMenuItems)
                            mNextMenuItem.SetEnabled(true);

                        bNext.Enabled = true;
                    }

                    if (index == 0)
                    {
                        if (initialiseMenuItems)
                            mPrevMenuItem.SetEnabled(false);

                        bPrev.Enabled = false;
                    }
                    else
                    {
                        if (initialiseMenuItems)
                            mPrevMenuItem.SetEnabled(true);

                        bPrev.Enabled = true;
                    }
                }
                else
                {
                    if (initialiseMenuItems)
                        mNextMenuItem.SetEnabled(true);

                    bNext.Enabled = true;
                }
            }

            pbtn.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Each item sets `action` before validateTag or performPreBackAction runs, because the
        /// later routing reads it. The try blocks catch only exceptions raised before validateTag's
        /// first await, since it is async void.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_next)
            {
                try
                {
                    action = ActionMode.Next;
                    validateTag();
                }
                catch (System.Exception) { /*nothing*/ }
                return true;
            }
            else if (item.ItemId == Resource.Id.action_back)
            {
                action = ActionMode.Back;
                performPreBackAction();
                return true;
            }
            else if (item.ItemId == Resource.Id.action_prev)
            {
                action = ActionMode.Prev;
                validateTag();
            }
            else if (item.ItemId == Resource.Id.action_save)
            {
                try
                {
                    action = ActionMode.Save;
                    validateTag();
                }
                catch (System.Exception) { /*nothing*/ }
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The base method is not called, so the back key never finishes the activity directly.
        /// Closing happens only through performPreBackAction.
        /// </summary>
        public override void OnBackPressed()
        {
            performPreBackAction();
        }

        /// <summary>
        /// Holds iLock, the same lock OnResume uses, so pausing and resuming do not interleave. For
        /// the "CYNENIA" reader type the model is disabled while paused.
        /// </summary>
        protected override void OnPause()
        {
            lock (iLock)
            {
                base.OnPause();

                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    mModel.setEnabled(false);
                }
                ShowProgress(false, "");
            }
        }

        /// <summary>
        /// Reverses OnPause: it re-enables the "CYNENIA" model, or reattaches this screen's
        /// listener to the shared "NordicEXA51" API when it exists.
        /// </summary>
        protected override void OnResume()
        {
            lock (iLock)
            {
                base.OnResume();

                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    mModel.setEnabled(true);

                }
                else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && EmCheckApplication.mNurApi != null)
                {
                    EmCheckApplication.mNurApi.Listener = nurApiListener;
                }
            }
        }

        /// <summary>
        /// Cancels a barcode scan still in progress and turns the aimer off when the screen stops.
        /// Any exception from the accessory API is swallowed.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
            try
            {
                if (mScanning)
                {
                    EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                }

                // Disable imager
                if (mAiming)
                {
                    mAiming = false;
                    EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);
                }
            }
            catch (System.Exception e)
            { }
        }

        /// <summary>
        /// Detaches this screen from the selected reader type. Each branch undoes what the screen
        /// registered: "CYNENIA" responders and commands, the "SLED" event handler, or the
        /// "NordicEXA51" listeners.
        /// </summary>
        private void ReleaseReader()
        {
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();

                // Clean-up responders and commands
                mModel.MInventoryCommand = null;
                mModel.MInventoryResponder = null;
                mModel.MBarcodeResponder = null;
                mModel.MReadCommand = null;
                mModel.MLocateCommand = null;
            }
            else if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    // For "SLED", the scanner context is cleared and this screen's event handler
                    // is swapped back for the application-wide handler. Battery and disconnect
                    // events are turned back on before this screen's handler is disposed. Any
                    // failure is ignored.
                    EmCheckApplication.sledScannerEventHandler.SetContext("", null);
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(true);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(true);
                    sledEventHandler.Dispose();
                }
                catch
                {
                    //nothing
                }
            }
            else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && EmCheckApplication.mNurApi != null)
            {
                // For "NordicEXA51", the shared API listener and the barcode result listener are
                // cleared so no further results reach this screen.
                EmCheckApplication.mNurApi.Listener = null;
                resultListener = null;
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(null);
            }
        }
        /// <summary>
        /// Only calls the base method. Reader release happens in ReleaseReader and the close paths,
        /// not here.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Removes the tags which is not matching with the matched cage code.
        /// </summary>
        private void removeUnmatchedTags()
        {
            // Runs only when cage-code matching is on, a tag with the matching cage code was read,
            // and more than one tag was scanned. Each value's text before the first '|' is its
            // cage code, and entries whose cage code differs from the company's are dropped. For
            // example, values "X|..." and "Y|..." with company code "Y" keep only the second.
            if (AppManager.Instance.Settings.SelectedEltemexUseCageCodeOnScan && matchingCageTagRead && scannedEpcsAndTagids.Count > 1)
            {
                List<string> removedTags = new List<string>();
                foreach (KeyValuePair<string, string> entry in scannedEpcsAndTagids)
                {
                    string cageCodeAtEpc = entry.Value.Split('|')[0];
                    if (!AppManager.Instance.DataProvider.CompanyConfig.CompanyCageCode.Equals(cageCodeAtEpc))
                    {
                        removedTags.Add(entry.Key);
                    }
                }

                // Keys are collected first and removed afterwards, so the collection is not
                // changed while it is being enumerated. For "NordicEXA51" the same keys are also
                // removed from nurTags.
                foreach (string tag in removedTags)
                {
                    scannedEpcsAndTagids.Remove(tag);
                    if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && nurTags.ContainsKey(tag))
                        nurTags.Remove(tag);
                }
            }
        }
    }
}
