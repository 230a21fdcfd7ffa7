/*
 * Drives the date-entry, navigation and RFID/barcode parts of the induction scan form.
 * setDateControlsVisibility hides every date control, works out datesCount from the settings and
 * limitCount, and then calls setDateControl for the chosen date type; setDateControl picks
 * controls by format code and calls setDateLabel. setMenuItems keeps the Prev/Next/Save menu items
 * and buttons in step with the sub-component position and the calling form. checkForecastedItem
 * flags ReadTag for second-set-of-eyes signoff. ScanSingleTag, HandleIOEvent and BarcodeResult
 * work the reader through EmCheckApplication's NUR and accessory APIs. They share the mScanning
 * and mAiming flags and route results back onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Soltalin.Nurapi;
using Java.Util;
using Plugin.CurrentActivity;
using com.solradex.emcheck.android.devices;

namespace com.solradex.emcheck.android.induction
{
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Set from dtpDateEntry whenever the calendar ("C") format is shown, so it starts as the
        /// stored date or today.
        /// </summary>
        private DateTime selectedDateEntry = DateTime.Now;

        private string pno = string.Empty;
        private string tid = string.Empty;
        private string epc = string.Empty;
        private string areaType = string.Empty;
        private string pld = string.Empty;
        /// <summary>
        /// Cleared when a multi-tag scan is cancelled and when manual scanning is switched on.
        /// </summary>
        private string tidMatchingScannedEpc = string.Empty;

        /// <summary>
        /// A fixed en-GB culture rather than the device's current culture.
        /// </summary>
        private IFormatProvider formatProvider = CultureInfo.CreateSpecificCulture("en-GB");

        Dictionary<string, string> scannedEpcsAndTagids = new Dictionary<string, string>();
        /// <summary>
        /// A private object used only as a monitor, so code outside this class cannot take the same
        /// lock.
        /// </summary>
        private object iLock = new object();

        /// <summary>
        /// Starts at 1, so occurrence counting is one-based.
        /// </summary>
        private int subComponentOccurrence = 1;

        private bool blankTag = true;

        private bool resetMonthSpinner = true;
        /// <summary>
        /// -1 means no part limit is shown. It is reset before each part lookup and then holds the
        /// id of the last limit passed to setDateControl.
        /// </summary>
        private int currentLimitId = -1;

        List<string> tags = new List<string>();
        Dictionary<string, NurTag> nurTags = new Dictionary<string, NurTag>();

        private void setDateControlsVisibility(bool resetDates)
        {
            // Every date control is hidden and unchecked first, so the only ones left visible are
            // those that setDateControl turns on below.
            datesCount = 0;

            unknownDateCheckBox.Visibility = ViewStates.Gone;
            unknownDateCheckBox.Checked = false;

            dateSpinnersLinearLayout.Visibility = ViewStates.Gone;
            calDateButton.Visibility = ViewStates.Gone;
            calSelectedDateEditText.Visibility = ViewStates.Gone;
            daySpinner.Visibility = ViewStates.Gone;
            monthSpinner.Visibility = ViewStates.Gone;
            yearSpinner.Visibility = ViewStates.Gone;
            enteredDateEditText.Visibility = ViewStates.Gone;
            bDateEntry.Visibility = ViewStates.Gone;

            // datesCount is 0 under Emsecure, or when DMF entry is off and life is unlimited. It
            // is 2 when DMF and EXP are both enabled, and 1 when either entry is allowed. Example:
            // Emsecure false, AllowDmf false, UnlimitedLife false, DMFAndEXP false, AllowExp true
            // gives 1.
            if (AppManager.Instance.Settings.SelectedEltemexEmsecure || (!AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry && AppManager.Instance.Settings.SelectedEltemexUnlimitedLife))
            {
                datesCount = 0;
            }
            else
            {
                if (EltemexUtilShared.DMFAndEXPEnabled)
                {
                    datesCount = 2;
                }
                else
                {
                    if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry || AppManager.Instance.Settings.SelectedEltemexAllowExpEntry)
                    {
                        datesCount = 1;
                    }
                }
            }

            // In two-date mode with no part limits, the date-entry button and layout are shown
            // whatever datesCount-based branch follows.
            if (EltemexUtilShared.DMFAndEXPEnabled && limitCount == 0)
            {
                bDateEntry.Visibility = ViewStates.Visible;
                this.dmfExpDateLinearLayout.Visibility = ViewStates.Visible;
            }
               
            // Controls are configured only when there is exactly one source of dates: one limit
            // with no DMF/EXP dates, or DMF/EXP dates with no limits. Example: datesCount 1 with
            // limitCount 1 matches no case and leaves everything hidden, as does 0 with 0.
            if ((datesCount == 0 && limitCount == 1) || (datesCount == 1 && limitCount == 0) || (datesCount == 2 && limitCount == 0))
            {
                calDateTextView.Visibility = ViewStates.Visible;

                // In two-date mode the label is hidden and the control shows whichever of DMF/EXP
                // displayedDateType already holds. Any value other than EXP falls to DMF. The
                // early return skips the single-date and limit branches.
                if (EltemexUtilShared.DMFAndEXPEnabled)
                {
                    calDateTextView.Visibility = ViewStates.Gone;

                    if (displayedDateType.Equals(DisplayedDateType.EXP))
                    {
                        setDateControl("EXP", "EXP", AppManager.Instance.Settings.SelectedEltemexDateEntryType, false, null, true, !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional, resetDates);
                    }
                    else
                    {
                        setDateControl("DMF", "DMF", AppManager.Instance.Settings.SelectedEltemexDateEntryType, true, null, true, !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional, resetDates);
                    }

                    return;
                }

                // When both single entries are allowed, EXP wins over DMF. EXP passes pastDates
                // false and DMF passes true.
                if (AppManager.Instance.Settings.SelectedEltemexAllowExpEntry)
                {
                    displayedDateType = DisplayedDateType.EXP;

                    setDateControl("EXP", "EXP", AppManager.Instance.Settings.SelectedEltemexDateEntryType, false, null, true, !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional, resetDates);
                }
                else if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry)
                {
                    displayedDateType = DisplayedDateType.DMF;

                    setDateControl("DMF", "DMF", AppManager.Instance.Settings.SelectedEltemexDateEntryType, true, null, true, !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional, resetDates);
                }
                else
                {
                    // Only reached when datesCount is 0 and limitCount is 1. The part is looked up
                    // by type, sub-type and pno. If it is not found, displayedDateType is left
                    // unchanged and nothing is shown.
                    currentLimitId = -1;
                    PartDetail partDetail;
                    AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetail);

                    if (partDetail != null)
                    {
                        displayedDateType = DisplayedDateType.LIMIT;

                        foreach (KeyValuePair<int, PartLimitDetail> item in partDetail.PartLimits)
                        {
                            currentLimitId = item.Value.LimitId;
                            // Each call reconfigures the same shared controls, so if several
                            // limits exist the last one iterated decides what is shown. A
                            // NextOrLast of "L" allows past dates.
                            setDateControl(item.Value.LimitId.ToString().Trim(), item.Value.Description, item.Value.DateFormat, item.Value.NextOrLast.Equals("L"), item.Value.Tei.Trim(), item.Value.DefaultToToday, item.Value.RequiredLimit, resetDates);
                        }
                    }
                }
            }
        }

        public void setDateControl(string id, string desc, string dateFormat, bool pastDates, string tei, bool defaultToToday, bool required, bool resetDates)
        {
            // The spinner row is hidden first, so the "C" and "E" formats never show it, while
            // "S", "F" and "L" turn it back on.
            dateSpinnersLinearLayout.Visibility = ViewStates.Gone;

            // The year is read before the adapters are reset, so the user's current year can be
            // reselected afterwards.
            string yearValue = string.Empty;

            // Format codes: "C" is a calendar picker, "E" a typed date, "S" day/month/year
            // spinners, and "F"/"L" month/year spinners. An unknown code shows no controls but
            // still sets the label.
            switch (dateFormat)
            {
                case "C":
                    dmfExpDateLinearLayout.Visibility = ViewStates.Visible;
                    calDateButton.Visibility = ViewStates.Visible;
                    calSelectedDateEditText.Visibility = ViewStates.Visible;

                    // The unknown-date checkbox is offered only for optional dates and only when
                    // the simplified tag form is off.
                    if (!required && !AppManager.Instance.Settings.SelectedEltemexUseSimplifiedTagForm)
                    {
                        unknownDateCheckBox.Visibility = ViewStates.Visible;
                    }
                    // The picker is prefilled with the stored date for the current type. If that
                    // date equals dtBlankDate, today is used instead.
                    if (displayedDateType.Equals(DisplayedDateType.EXP))
                    {
                        if (dtExp.Equals(dtBlankDate))
                        {
                            dtpDateEntry = DateTime.Now;
                        }
                        else
                        {
                            dtpDateEntry = dtExp;
                        }
                    }
                    else if (displayedDateType.Equals(DisplayedDateType.DMF))
                    {
                        if (dtDmf.Equals(dtBlankDate))
                        {
                            dtpDateEntry = DateTime.Now;
                        }
                        else
                        {
                            dtpDateEntry = dtDmf;
                        }
                    }
                    else if (displayedDateType.Equals(DisplayedDateType.LIMIT))
                    {
                        if (dtLimit.Equals(dtBlankDate))
                        {
                            dtpDateEntry = DateTime.Now;
                        }
                        else
                        {
                            dtpDateEntry = dtLimit;
                        }
                    }
                    selectedDateEntry = dtpDateEntry;
                    // "d" is the short date pattern of myDTFI, the same pattern setDateLabel shows
                    // for typed entry.
                    calSelectedDateEditText.Text = dtpDateEntry.ToString("d", myDTFI);
                    break;
                case "E":
                    dmfExpDateLinearLayout.Visibility = ViewStates.Visible;
                    enteredDateEditText.Visibility = ViewStates.Visible;
                    // The typed field is emptied each time it is shown, even when resetDates is
                    // false.
                    enteredDateEditText.Text = string.Empty;
                    break;
                case "S":
                    daySpinner.Visibility = ViewStates.Visible;
                    monthSpinner.Visibility = ViewStates.Visible;
                    yearSpinner.Visibility = ViewStates.Visible;
                    dateSpinnersLinearLayout.Visibility = ViewStates.Visible;

                    yearValue = yearsList[yearSpinner.SelectedItemPosition];
                    // The adapters are rebuilt only when resetDates is true. The required flag is
                    // inverted so optional dates can get whatever non-required handling the reset
                    // methods apply.
                    if (resetDates)
                    {
                        resetDayAdapter(!required);
                        resetMonthAdapter(!required);
                        resetYearAdapter(pastDates, !required);
                    }

                    if (!string.IsNullOrEmpty(yearValue))
                    {
                        // The search starts at index 1, so position 0 is never reselected here. If
                        // the old year is no longer in the list, the selection stays wherever the
                        // reset left it.
                        for (int i = 1; i < yearsList.Count; i++)
                        {
                            if (yearsList[i].Equals(yearValue))
                            {
                                yearSpinner.SetSelection(i);
                                break;
                            }
                        }
                    }
                    break;
                case "F":
                    // The "F" format has no day spinner, and its label reads "(1st of)", meaning
                    // the first day of the chosen month.
                    monthSpinner.Visibility = ViewStates.Visible;
                    yearSpinner.Visibility = ViewStates.Visible;
                    dateSpinnersLinearLayout.Visibility = ViewStates.Visible;

                    yearValue = yearsList[yearSpinner.SelectedItemPosition];

                    if (resetDates)
                    {
                        resetMonthAdapter(!required);
                        resetYearAdapter(pastDates, !required);
                    }

                    if (!string.IsNullOrEmpty(yearValue))
                    {
                        for (int i = 1; i < yearsList.Count; i++)
                        {
                            if (yearsList[i].Equals(yearValue))
                            {
                                yearSpinner.SetSelection(i);
                                break;
                            }
                        }
                    }
                    break;
                case "L":
                    // The same controls as "F"; only the label differs, reading "(End of)".
                    monthSpinner.Visibility = ViewStates.Visible;
                    yearSpinner.Visibility = ViewStates.Visible;
                    dateSpinnersLinearLayout.Visibility = ViewStates.Visible;
                    yearValue = yearsList[yearSpinner.SelectedItemPosition];

                    if (resetDates)
                    {
                        resetMonthAdapter(!required);
                        resetYearAdapter(pastDates, !required);
                    }
                    if (!string.IsNullOrEmpty(yearValue))
                    {
                        for (int i = 1; i < yearsList.Count; i++)
                        {
                            if (yearsList[i].Equals(yearValue))
                            {
                                yearSpinner.SetSelection(i);
                                break;
                            }
                        }
                    }
                    break;
            }

            setDateLabel(displayedDateType, dateFormat, desc, required);
        }

        private void setDateLabel(DisplayedDateType displayedDateType, string dateFormat, string dateDesc, bool required)
        {
            // Only the "C" format distinguishes DMF and EXP by name. The other formats always
            // build the label from the description.
            switch (dateFormat)
            {
                case "C":
                    if (displayedDateType.Equals(DisplayedDateType.DMF))
                    {
                        // Optional dates get the short abbreviation, and required dates get the
                        // full wording.
                        if (!required)
                        {
                            calDateTextView.Text = "DMF:";
                        }
                        else
                        {
                            calDateTextView.Text = "Date of Manufacture:";
                        }
                    }
                    else if (displayedDateType.Equals(DisplayedDateType.EXP))
                    {
                        if (!required)
                        {
                            calDateTextView.Text = "EXP:";
                        }
                        else
                        {
                            calDateTextView.Text = "Expiry Date:";
                        }
                    }
                    else
                    {
                        calDateTextView.Text = dateDesc + ":";
                    }
                    break;
                case "E":
                    // The short date pattern is lower-cased and added as a hint. If the pattern
                    // were dd/MM/yyyy, a description of "Inspection" would give
                    // "Inspection(dd/mm/yyyy):".
                    calDateTextView.Text = dateDesc + "(" + myDTFI.ShortDatePattern.ToLower() + "):";
                    break;
                case "S":
                    calDateTextView.Text = dateDesc + ":";
                    break;
                case "F":
                    calDateTextView.Text = dateDesc + " (1st of):";
                    break;
                case "L":
                    calDateTextView.Text = dateDesc + " (End of):";
                    break;
            }

            // The date-entry button mirrors the label. For an unknown format, the label keeps its
            // previous text and that text is copied.
            bDateEntry.Text = calDateTextView.Text;
        }

        private void updateScanFormRemoveExpected(string tagEPC, string tagId)
        {
            // The expected-tag list is only touched when the form was opened from the scan form.
            if (callingForm.Equals(CallingForm.ScanForm))
            {
                EltemexUtilShared.removeExpected(tagEPC, tagId);
            }
        }

        /// <summary>
        /// The on-screen buttons are always updated. The menu items change only when
        /// initialiseMenuItems is true; otherwise they keep their previous state.
        /// </summary>
        private void setMenuItems(bool initialiseMenuItems)
        {
            // For a sub-component, Prev and Next are always enabled and Back becomes Cancel.
            if (isSubComponent)
            {
                if (initialiseMenuItems)
                {
                    mPrevMenuItem.SetVisible(true);
                }

                mPrevMenuItem.SetEnabled(true);
                mNextMenuItem.SetEnabled(true);
                this.bPrev.Enabled = true;
                this.bNext.Enabled = true;

                // On the last sub-component, Next turns into Save, except on the manual form.
                if (!callingForm.Equals(CallingForm.ManualForm) && subComponentIndex == subComponentCount)
                {
                    if (initialiseMenuItems)
                    {
                        mNextMenuItem.SetTitle(this.Resources.GetText(Resource.String.save));
                    }

                    this.bNext.Text = this.Resources.GetText(Resource.String.save);
                }
                else
                {
                    if (initialiseMenuItems)
                    {
                        mNextMenuItem.SetTitle(this.Resources.GetText(Resource.String.next));
                    }

                    this.bNext.Text = this.Resources.GetText(Resource.String.next);
                }

                this.bBack.Text = "Cancel";

                // On the last list item and the last sub-component (outside the popup form), Next
                // is forced to Save on the menu too.
                if (!callingForm.Equals(CallingForm.PopupForm) && index.Equals(GetCount() - 1) && subComponentIndex == subComponentCount)
                {
                    this.bNext.Enabled = true;

                    if (initialiseMenuItems)
                    {
                        mNextMenuItem.SetEnabled(true);
                        mNextMenuItem.SetTitle(this.Resources.GetText(Resource.String.save));
                    }
                }

            }
            else
            {
                // On the popup form Prev is hidden. Next reads Save only when there are no
                // sub-components to step into.
                if (callingForm.Equals(CallingForm.PopupForm))
                {
                    if (initialiseMenuItems)
                    {
                        mPrevMenuItem.SetVisible(false);
                        mNextMenuItem.SetEnabled(true);
                    }

                    this.bNext.Enabled = true;

                    if (subComponentCount == 0)
                    {
                        if (initialiseMenuItems)
                        {
                            mNextMenuItem.SetTitle(this.Resources.GetText(Resource.String.save));
                        }

                        this.bNext.Text = this.Resources.GetText(Resource.String.save);
                    }
                    else
                    {
                        if (initialiseMenuItems)
                        {
                            mNextMenuItem.SetTitle(this.Resources.GetText(Resource.String.next));
                        }

                        this.bNext.Text = this.Resources.GetText(Resource.String.next);
                    }
                }
                else
                {
                    if (initialiseMenuItems)
                    {
                        mPrevMenuItem.SetVisible(true);
                        mNextMenuItem.SetTitle(this.Resources.GetText(Resource.String.next));
                    }

                    this.bNext.Text = this.Resources.GetText(Resource.String.next);
                }

                this.bBack.Text = "Back to List";

                // On the last list item, Next stays enabled while sub-components remain.
                if (index.Equals(GetCount() - 1) && subComponentIndex < subComponentCount)
                {
                    this.bNext.Enabled = true;

                    if (initialiseMenuItems)
                    {
                        mNextMenuItem.SetEnabled(true);
                    }
                }
            }

            // Save is hidden on the popup form. Elsewhere it is enabled only when Next is enabled
            // and there are no sub-components or the last one is current. Example:
            // subComponentCount 3 with subComponentIndex 2 disables it, while index 3 enables it.
            if (callingForm.Equals(CallingForm.PopupForm))
            {
                if (initialiseMenuItems)
                {
                    mSaveMenuItem.SetVisible(false);
                }

                this.bSave.Visibility = ViewStates.Gone;
            }
            else
            {
                if (initialiseMenuItems)
                {
                    mSaveMenuItem.SetVisible(true);
                }

                this.bSave.Visibility = ViewStates.Visible;
                bool buttonEnabled = this.bNext.Enabled && (subComponentCount == 0 || subComponentIndex == subComponentCount);
                if (initialiseMenuItems)
                {
                    mSaveMenuItem.SetEnabled(buttonEnabled);
                }

                this.bSave.Enabled = buttonEnabled;
            }
        }

        private async Task checkForecastedItem()
        {
            string tagToCheck = string.Empty;

            // A typed tag-off value takes precedence. Otherwise the tag currently at this position
            // is used.
            if (this.tagOffEditText.Text.Trim().Length > 0)
            {
                tagToCheck = tagOffEditText.Text;
            }
            else
            {
                // A missing position key or an unparsable pldSequence leaves tagToCheck empty,
                // which the warning check treats as nothing to check.
                try
                {
                    tagToCheck = AppManager.Instance.DataProvider.TagInPosition[new EquipmentPosition(pld, Int32.Parse(pldSequence), eltemexType, eltemexSubType)].TagId;
                }
                catch { }
            }

            // The new TID is checked only when the tag-off tag did not already raise the warning.
            if (await showSecondSetOfEyesWarning(tagToCheck))
            {
                return;
            }

            await showSecondSetOfEyesWarning(tidEditText.Text.Trim());
        }

        private async Task<bool> showSecondSetOfEyesWarning(string tagToCheck)
        {
            // The check needs automatic signoff to be enabled and a non-empty tag. The attributes
            // are keyed by the selected type and sub-type plus the trimmed tag.
            if (AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled && tagToCheck.Length > 0)
            {
                EquipmentTag eqTag = new EquipmentTag(AppManager.Instance.Settings.SelectedEltemexType, AppManager.Instance.Settings.SelectedEltemexSubType, tagToCheck.Trim());
                EquipmentTagAttributes eta = null;
                AppManager.Instance.DataProvider.TagAttributes.TryGetValue(eqTag, out eta);

                if (eta != null && eta.NotAccomplished)
                {
                    // The message wording follows ReadTag.Action: "I" reads inducted, and anything
                    // else reads replaced.
                    string actionString = "replaced";
                    if (EmCheckApplication.ReadTag.Action == "I")
                    {
                        actionString = "inducted";
                    }
                    EmCheckApplication.SecondSetOfEyesWarningMessage = string.Format("Forecasted item has been {0}, ‘second set of eyes signoff’ will be required prior to upload", actionString);
                    EmCheckApplication.ReadTag.RequireSecondSetOfEyes = true;
                    return true;
                }
            }
            // Any path without a forecasted, not-accomplished tag clears the requirement, so a
            // flag left by an earlier check does not carry over.
            EmCheckApplication.ReadTag.RequireSecondSetOfEyes = false;
            return false;
        }

        private void releaseReaderAndClose()
        {
            // ReadTag is cleared and the reader released before the OK result is set and the
            // activity finished.
            EmCheckApplication.ReadTag = null;
            ReleaseReader();
            this.SetResult(Result.Ok);
            this.Finish();
        }

        private async void ScanSingleTag()
        {
            // mSingleTagDoTask is the loop's stop flag. It is cleared by a found tag or by the
            // timeout.
            mSingleTagDoTask = true;
            mSingleTagRoundCount = 0;
            mSingleTagFoundCount = 0;
            string tagIdStr = string.Empty;
            DateTime start = DateTime.Now;
            // Each pass sets the reader's setup TX level, starting at NordicMinPowerLevel and
            // counting down to 0. Example: a value of 5 allows at most the six passes 5, 4, 3, 2,
            // 1, 0.
            int powerLevel = EmCheckApplication.NordicMinPowerLevel;
            bool tagFound = false;

            while (mSingleTagDoTask && powerLevel >= 0)
            {
                try
                {
                    try
                    {
                        EmCheckApplication.mNurApi.SetupTxLevel = powerLevel;
                        EmCheckApplication.LogDebug("Power: " + powerLevel.ToString());
                    }
                    catch (Exception e)
                    {
                        // If the TX level cannot be set, the scan stops at once with no message
                        // and no result.
                        return;
                    }

                    // The ID buffer is cleared before each inventory, so FetchTagAt only sees tags
                    // from this pass.
                    EmCheckApplication.mNurApi.ClearIdBuffer();
                    NurRespInventory inventoryResponse = EmCheckApplication.mNurApi.Inventory(2, 4, 0);

                    mSingleTagRoundCount++;

                    // More than one tag in range asks the user what to do. OK keeps scanning and
                    // resets mCurrentPowerLevel, while the loop's own powerLevel keeps counting
                    // down. Cancel clears the form and ends the scan.
                    if (inventoryResponse.NumTagsFound > 1)
                    {
                        mSingleTagFoundCount = 0;

                        ShowProgress(false, "");

                        if (await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, string.Format("Error: {0} tags in range", inventoryResponse.NumTagsFound),
                            null, MsgBoxButtons.OKCancel, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1) == ViewResult.OK)
                        {
                            RunOnUiThread(() =>
                            {
                                ShowProgress(false, "");
                            });

                            EmCheckApplication.mNurApi.ClearIdBuffer();
                            this.mCurrentPowerLevel = EmCheckApplication.NordicMinPowerLevel;
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                ShowProgress(false, "");
                            });
                            tagIdStr = string.Empty;

                            resetFormFields();
                            tidMatchingScannedEpc = string.Empty;

                            return;
                        }
                    }
                    else if (inventoryResponse.NumTagsFound == 1)
                    {
                        // Exactly one tag found: its EPC is taken and the tag is stored on both
                        // the model and this activity.
                        NurTag tag = EmCheckApplication.mNurApi.FetchTagAt(true, 0);
                        tagIdStr = tag.EpcString;
                        mModel.setNurTag(tag);
                        nurTag = tag;

                        // With the proximate-scan filter on, the EPC is 6-bit decoded and
                        // characters 8 to 13 must equal EltemexTypeFilter. A mismatch or a decode
                        // failure keeps the loop going at the next level.
                        if (AppManager.Instance.Settings.SelectedEltemexUseFilterOnProximateScan)
                        {
                            try
                            {
                                string eqType = RfidUtils.decode6BitHex(tagIdStr, "14").Substring(8, 6);
                                if (eqType.Equals(EltemexTypeFilter))
                                {
                                    storeValidRfids(tagIdStr);
                                    EmCheck.EltemexUtil.playBeep();
                                    tagFound = true;
                                    mSingleTagDoTask = false;
                                }
                            }
                            catch {
                                //unable to decode epc
                            }
                        }
                        else
                        {
                            storeValidRfids(tagIdStr);
                            EmCheck.EltemexUtil.playBeep();
                            tagFound = true;
                            mSingleTagDoTask = false;
                        }
                    }

                    // An overall limit of 4 seconds, checked after the tag branch, so a tag
                    // accepted in the same pass still counts as found. The beep also sounds when
                    // the timeout ends a fruitless scan.
                    TimeSpan diff = DateTime.Now - start;
                    if (diff.TotalMilliseconds > 4000)
                    {
                        EmCheck.EltemexUtil.playBeep();
                        mSingleTagDoTask = false;
                    }
                    powerLevel--;
                }
                catch (Exception ex)
                {
                    // An exception from the inventory also moves to the next level, so failures
                    // cannot loop forever.
                    powerLevel--;
                }
            }

            // With no tag, "No tag found." is shown for about one second and then cleared.
            if (!tagFound)
            {
                RunOnUiThread(() =>
                {
                    ShowProgress(true, "No tag found.");
                });
                System.Threading.Thread.Sleep(1000);
                RunOnUiThread(() =>
                {
                    ShowProgress(false, "");
                });
            }
            else
            {
                // Both actions are queued on the UI thread in order, so the message appears before
                // processEpcResult runs.
                RunOnUiThread(() =>
                {
                    ShowProgress(true, "Processing the results...");
                });

                RunOnUiThread(() =>
                {
                    processEpcResult();
                });
            }
        }

        private void HandleIOEvent(NurEventIOChange ioEvent)
        {
            try
            {
                // Trigger pressed
                if (ioEvent.Source == 100)
                {
                    // Key down
                    if (ioEvent.Direction == 1)
                    {
                        // Pressing the trigger during a barcode read cancels that read. Otherwise
                        // it switches the imager's aimer on.
                        if (mScanning)
                        {
                            EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                        }
                        else
                        {
                            mAiming = true;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);
                        }
                    }
                    // Key released
                    else if (ioEvent.Direction == 0)
                    {
                        // Releasing after a cancelling press just clears the scanning flag.
                        // Releasing after an aiming press turns the aimer off and starts a barcode
                        // read with a 3000 ms timeout.
                        if (mScanning)
                        {
                            mScanning = false;
                        }
                        else
                        {
                            mAiming = false;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);
                            mTriggerDown = true;
                            EmCheckApplication.mAccessoryApi.ReadBarcodeAsync(3000);
                            mScanning = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void StartInventoryStream()
        {
            try
            {
                // The ID buffer is cleared before streaming starts, and mTagsAddedCounter is reset
                // with it, so the stream reports only new tags.
                EmCheckApplication.mNurApi.ClearIdBuffer();
                EmCheckApplication.mNurApi.StartInventoryStream();
                mTagsAddedCounter = 0;
            }
            catch (Exception ex)
            {
            }
        }

        private void StopInventoryStream()
        {
            try
            {
                // The stream is stopped only when it is running.
                if (EmCheckApplication.mNurApi.IsInventoryStreamRunning)
                    EmCheckApplication.mNurApi.StopInventoryStream();
            }
            catch (Exception ex)
            {
            }
        }

        public void BarcodeResult(int status, string result)
        {
            try
            {
                // The device beeps on every result. The trimmed text is then handed to
                // SetNordicBarcode on the UI thread, and a null result ends in the empty catch.
                EmCheckApplication.mAccessoryApi.BeepAsync(100);

                RunOnUiThread(() =>
                {
                    SetNordicBarcode(result.Trim());
                });
            }
            catch (Exception ex)
            {
            }

            // Both flags are cleared even when handling fails, so the next trigger press starts
            // aiming again.
            mScanning = false;
            mAiming = false;
        }

        public void SetNordicBarcode(string scanString)
        {
            // The scan goes to whichever field has focus, and is ignored if none of the three
            // matches.
            if (!string.IsNullOrEmpty(scanString))
            {
                if (tidEditText.IsFocused)
                {
                    // The TID text is set and then, after a 300 ms pause, processed on the UI
                    // thread.
                    RunOnUiThread(() =>
                    {
                        tidEditText.Text = scanString;
                    });

                    System.Threading.Thread.Sleep(300);

                    RunOnUiThread(() =>
                    {
                        processTidBarcodeScan(scanString, true);
                    });
                }
                else if (tagOffEditText.IsFocused && AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("Y"))
                {
                    tagOffEditText.Text = scanString;
                    string ucnOrSer = EltemexUtilShared.ExtractSerOrUcnValue(tagOffEditText.Text.Trim());
                    if (!string.IsNullOrEmpty(ucnOrSer))
                    {
                        tagOffEditText.Text = ucnOrSer;
                    }
                    tidEditText.RequestFocus();
                }
                else if (serEditText.IsFocused && AppManager.Instance.Settings.SelectedEltemexAinEnabled)
                {
                    // The serial field accepts only scans containing "AIN ". The extracted value
                    // is used when found, and the field is cleared otherwise.
                    if (scanString.IndexOf("AIN ") > -1)
                    {
                        string ainValue = string.Empty;
                        if (EltemexUtilShared.extractTeiValueFromTeiString(scanString, "AIN", out ainValue))
                        {
                            serEditText.Text = ainValue;
                        }
                        else
                        {
                            serEditText.Text = string.Empty;
                        }
                    }
                    else
                    {
                        serEditText.Text = string.Empty;
                    }
                }
            }
        }
        
        /// <summary>
        /// Each button records its ActionMode before validating, so validateTag can tell Next, Save
        /// and Prev apart. Any exception is swallowed.
        /// </summary>
        void bNext_Click(object sender, EventArgs e)
        { try { action = ActionMode.Next; validateTag(); } catch { } }

        void bSave_Click(object sender, EventArgs e)
        { try { action = ActionMode.Save; validateTag(); } catch { } }

        /// <summary>
        /// Back goes through performPreBackAction instead of tag validation.
        /// </summary>
        void bBack_Click(object sender, EventArgs e)
        { try { action = ActionMode.Back; performPreBackAction(); } catch { } }

        void bPrev_Click(object sender, EventArgs e)
        { try { action = ActionMode.Prev; validateTag(); } catch { } }

        void checkedDateChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            // The behaviour depends on the date mode. In two-date mode, checking fills today's
            // date and unchecking leaves the text as it is. In single-date mode, checking blanks
            // the field and unchecking fills today. Example: with DMFAndEXP false, checking leaves
            // "", and unchecking shows today in myDTFI's short date pattern.
            if (e.IsChecked)
            {
                calSelectedDateEditText.Text = string.Empty;
                if (EltemexUtilShared.DMFAndEXPEnabled)
                {
                    this.calSelectedDateEditText.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local).ToString("d", myDTFI);
                }
            }
            else
            {
                if (!EltemexUtilShared.DMFAndEXPEnabled)
                {
                    this.calSelectedDateEditText.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, DateTimeKind.Local).ToString("d", myDTFI);
                }
            }
        }

        void scanItemManuallyCheckBox_CheckedChange(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                // Manual mode clears the TID field and both scan results, and disables every scan
                // control. Unchecking only re-enables the controls; it does not restore the
                // values.
                this.tidEditText.Text = string.Empty;
                epc = string.Empty;
                tidMatchingScannedEpc = string.Empty;

                this.tidEditText.Enabled = false;
                this.bScan.Enabled = false;
                this.bTriggerMode.Enabled = false;
            }
            else
            {
                this.tidEditText.Enabled = true;
                this.bScan.Enabled = true;
                this.bTriggerMode.Enabled = true;
            }
        }
        void calDateButton_Click(object sender, EventArgs e)
        {
            // A fresh calendar is taken and datePickerClicked is set before the date dialog opens.
            mCal = Java.Util.Calendar.Instance;
            datePickerClicked = true;
            ShowDialog(Constants.DateDialogID);
        }

        void bScan_Click(object sender, EventArgs e)
        {
            // An RFID scan runs only when the reader is connected and the manual-check setting is
            // off. Every other case falls back to a barcode scan.
            if (EmCheckApplication.IsConnected() && !AppManager.Instance.Settings.SelectedEltemexManualCheck)
            {
                performScan();
            }
            else
            {
                performBarcodeScan();
            }
        }

        void bClear_Click(object sender, EventArgs e)
        {
            performClear();
        }

        void bLoc_Click(object sender, EventArgs e)
        {
            performLoc();
        }

        void tagOffEditText_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // Losing focus runs the tag-off handling, and gaining focus clears
            // tagOffLostFocusProcessed.
            if (!e.HasFocus)
            {
                tagOffLostFocus();
            }
            else
            {
                tagOffLostFocusProcessed = false;
            }
        }

        void tidEditText_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // Losing focus runs the TID handling, and gaining focus sets tagOffLostFocusProcessed
            // to true.
            if (!e.HasFocus)
            {
                tidLostFocus();
            }
            else
            {
                tagOffLostFocusProcessed = true;
            }
        }
    }
}
