/*
 * Drives the form side of the induction scan screen. It routes hardware barcode scans into
 * whichever field has focus, and it resets and configures the form for the report tag at the
 * current index using the app settings and the calling form. It restores values already captured
 * in the shared EmCheckApplication.ReadTag, or creates a fresh ReadTag when there is none. It also
 * decides whether the form counts as blank, shows or hides the dates button, and seeds per-part
 * limit entries on the ReadTag or on its current sub-component. initForm fills the shared fields
 * that the later methods read: type, sub-type, pno, limitCount and the sub-component state.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using System.Threading;
using Android.Graphics;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using AeroCheckSharedLib;
using Android;
using Java.IO;
using Android.Support.V4.App;
using Plugin.CurrentActivity;
using Android.Content.PM;
using Plugin.Geolocator;

namespace com.solradex.emcheck.android.induction
{
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Picks a target from the field that currently has focus; a null or empty scan does
        /// nothing. The tag-on field always accepts the scan. The tag-off field accepts it only
        /// when the tag-off setting is "Y". The serial field accepts it only when AIN is enabled.
        /// Any other focus ignores the scan.
        /// </summary>
        public void SetSLEDBarcode(string scanString)
        {
            if (!string.IsNullOrEmpty(scanString))
            {
                if (tidEditText.IsFocused)
                {
                    RunOnUiThread(() =>
                    {
                        tidEditText.Text = scanString;
                    });
                    // Both steps are posted through RunOnUiThread, so the text update is queued
                    // before processTidBarcodeScan. The 300 ms pause on the calling thread sits
                    // between posting the two actions.
                    Thread.Sleep(300);
                    RunOnUiThread(() =>
                    {
                        processTidBarcodeScan(scanString, true);
                    });
                }
                else if (tagOffEditText.IsFocused && AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("Y"))
                {
                    // Unlike the tag-on branch, this branch and the serial branch set view
                    // properties directly without RunOnUiThread. The raw scan is stored first. It
                    // is then replaced by the extracted UCN only when extraction returns a
                    // non-empty value, so an unrecognised scan stays as scanned.
                    tagOffEditText.Text = scanString;
                    string extractedUcn = EltemexUtilShared.ExtractSerOrUcnValue(tagOffEditText.Text.Trim());
                    if (!string.IsNullOrEmpty(extractedUcn))
                    {
                        tagOffEditText.Text = extractedUcn;
                    }
                    // Moving focus to the tag-on field sends the next scan there rather than
                    // overwriting the tag-off value.
                    tidEditText.RequestFocus();
                }
                else if (serEditText.IsFocused && AppManager.Instance.Settings.SelectedEltemexAinEnabled)
                {
                    serEditText.Text = scanString;
                    // Only an AIN survives in this field. The marker is "AIN " with a trailing
                    // space. A scan without the marker, or one whose AIN cannot be extracted,
                    // leaves the field empty instead of holding the raw string.
                    if (serEditText.Text.IndexOf("AIN ") > -1)
                    {
                        string ainExtracted = string.Empty;
                        if (EltemexUtilShared.extractTeiValueFromTeiString(serEditText.Text, "AIN", out ainExtracted))
                        {
                            serEditText.Text = ainExtracted;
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
        /// Rebuilds the whole form for the item at index and clears every value entered for the
        /// previous item. isFormInitialised stays false until the controls have been set up.
        /// </summary>
        private void initForm()
        {
            isFormInitialised = false;
            isSubComponent = false;

            ReportTag reportTag = GetItemAt(index);
            pld = reportTag.Pld;

            eltemexType = reportTag.EltemexType;
            eltemexSubType = reportTag.EltemexSubType;
            pldSequence = reportTag.PldSequence.ToString();
            areaType = reportTag.AreaType;
            sortOrder = reportTag.SortOrder;
            displayField = reportTag.DisplayField;
            scannedTag = reportTag.ScannedTag;
            // Expected EPC, expected tag and the expiring flag are refreshed only for Swap and
            // Remove. For other calling forms these fields keep whatever they held before.
            if (callingForm.Equals(CallingForm.Swap) || callingForm.Equals(CallingForm.Remove))
            {
                expectedEpc = reportTag.Epc;
                expectedTag = reportTag.ExpectedTag;
                expectedTagExpiringOrExpired = "Y".Equals(reportTag.ExpiredExpiring);
            }
            scanTagManuallyChecked = "Y".Equals(reportTag.ScanTagManuallyChecked);

            // A sequence that is empty or "0" counts as unavailable. The same test below triggers
            // a lookup of the real sequence.
            isPldSequenceAvailable = !string.IsNullOrEmpty(pldSequence) && !"0".Equals(pldSequence);
            EltemexUtilShared.setSelectedEquipmentType(eltemexType, eltemexSubType);


            if (string.IsNullOrEmpty(scannedTag) && !scanTagManuallyChecked)
            {
                bClear.Visibility = ViewStates.Gone;
            }
            else
            {
                bClear.Visibility = ViewStates.Visible;
            }

            if (callingForm.Equals(CallingForm.Tags))
            {
                bSave.Visibility = ViewStates.Gone;
            }
            else
            {
                bSave.Visibility = ViewStates.Visible;
            }

            if (string.IsNullOrEmpty(pldSequence) || "0".Equals(pldSequence))
            {

                // findPldSequence fills pldSequence and sortOrder through ref. int.Parse on the
                // next lines then needs a numeric result, or it throws.
                EltemexUtilShared.findPldSequence(pld, eltemexType, eltemexSubType, ref pldSequence, ref sortOrder);
            }

            Counts subTypeCounts = null;
            thisAssemblyLocation = new EquipmentPosition(pld, int.Parse(pldSequence), eltemexType, eltemexSubType);
            // The location button is reconfigured only when the summary has an entry for this
            // position. If no entry exists, the button is left as the previous item set it. More
            // than one expected item at the position, for example an ExpectedCounter of 2, enables
            // the multi-location mode.
            if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(thisAssemblyLocation.PldEltemexSubTypeSummaryKey, out subTypeCounts))
            {
                if (subTypeCounts.ExpectedCounter > 1)
                {
                    configureLocButton(true);
                }
                else
                {
                    configureLocButton(false);
                }
            }

            //Manual check wins.
            if (AppManager.Instance.Settings.SelectedEltemexManualCheck)
            {
                rfidMode = false;
            }
            else
            {
                rfidMode = AppManager.Instance.Settings.RfidScanOnTrigger;
            }

            // For Emsecure types the part number is not chosen by the user. It comes from the
            // company config, and the damaged-tag controls appear only on Swap, Remove and Tags.
            if (AppManager.Instance.Settings.SelectedEltemexEmsecure)
            {
                partNoLinearLayout.Visibility = ViewStates.Gone;

                pnoTextView.Visibility = ViewStates.Gone;
                pnoSpinner.Visibility = ViewStates.Gone;
                serEditText.Visibility = ViewStates.Gone;
                serTextView.Visibility = serEditText.Visibility;//it's always following serEditText but an easy way to do that
                pno = AppManager.Instance.DataProvider.CompanyConfig.EmsecurePno;

                if (callingForm.Equals(CallingForm.Swap) || callingForm.Equals(CallingForm.Remove) || callingForm.Equals(CallingForm.Tags))
                {
                    damagedTagLinearLayout.Visibility = ViewStates.Visible;
                    damagedCheckBox.Visibility = ViewStates.Visible;
                }
                else
                {
                    damagedTagLinearLayout.Visibility = ViewStates.Gone;
                    damagedCheckBox.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                partNoLinearLayout.Visibility = ViewStates.Visible;
                pnoTextView.Visibility = ViewStates.Visible;
                pnoSpinner.Visibility = ViewStates.Visible;
                damagedTagLinearLayout.Visibility = ViewStates.Gone;
                damagedCheckBox.Visibility = ViewStates.Gone;
                manuallyCheckedLinearLayout.Visibility = ViewStates.Gone;
                scanItemManuallyCheckBox.Visibility = ViewStates.Gone;

                // The serial field appears when either serial entry or AIN entry is enabled. When
                // both are on, the "Serial No:" hint takes precedence over "A/C Ser:".
                serEditText.Visibility = AppManager.Instance.Settings.SelectedEltemexRequestSerialNo || AppManager.Instance.Settings.SelectedEltemexAinEnabled ? ViewStates.Visible : ViewStates.Gone;
                serTextView.Visibility = serEditText.Visibility;//it's always following serEditText but an easy way to do that
                if (AppManager.Instance.Settings.SelectedEltemexRequestSerialNo)
                {
                    serEditText.Hint = "Serial No:";
                }
                else
                {
                    serEditText.Hint = "A/C Ser:";
                }
                serTextView.Text = serEditText.Hint;

                setSelectedPartsList(true);//Have to call it before setDatesButtonVisibility
                enteredDateEditText.Text = string.Empty;
                pno = string.Empty;
            }
            // Day and month adapters allow a blank choice when date entry is optional or both DMF
            // and EXP are enabled. The year adapter reads displayedDateType before it is
            // reassigned further down, so it sees the previous item's date type.
            resetDayAdapter(AppManager.Instance.Settings.SelectedEltemexDateEntryOptional || EltemexUtilShared.DMFAndEXPEnabled);
            resetMonthAdapter(AppManager.Instance.Settings.SelectedEltemexDateEntryOptional || EltemexUtilShared.DMFAndEXPEnabled);
            resetYearAdapter(displayedDateType.Equals(DisplayedDateType.DMF), AppManager.Instance.Settings.SelectedEltemexDateEntryOptional || EltemexUtilShared.DMFAndEXPEnabled);

            damagedCheckBox.Checked = false;
            scanItemManuallyCheckBox.Checked = false;

            tidEditText.Text = string.Empty;
            tagOffEditText.Text = string.Empty;

            serEditText.Text = string.Empty;
            serFrom2DBarcode = string.Empty;
            ainFrom2DBarcode = string.Empty;
            AinEntered = string.Empty;
            PartSerialEntered = string.Empty;
            Bid = string.Empty;

            // When any of these conditions holds, the tag-off field is made Invisible rather than
            // Gone, so its layout space is kept. Manual check hides the field unless the expected
            // tag is expiring or expired.
            if (AppManager.Instance.Settings.SelectedEltemexEmsecure ||
                callingForm.Equals(CallingForm.Induction) ||
                AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("N") ||
                (AppManager.Instance.Settings.SelectedEltemexManualCheck && !expectedTagExpiringOrExpired))
            {
                tagOffEditText.Visibility = ViewStates.Invisible;
                tgoffTextView.Visibility = tagOffEditText.Visibility;
            }
            else
            {
                tagOffEditText.Visibility = ViewStates.Visible;
                tgoffTextView.Visibility = tagOffEditText.Visibility;

                // In mode "D" the tag-off value is not typed. It is filled from the tag recorded
                // in this position and locked. A missing position key, or a sequence that fails to
                // parse, is caught and leaves the field empty.
                if (AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("D"))
                {
                    tagOffEditText.Enabled = false;
                    try
                    {
                        EquipmentTag et = AppManager.Instance.DataProvider.TagInPosition[new EquipmentPosition(pld, int.Parse(pldSequence), eltemexType, eltemexSubType)];
                        tagOffEditText.Text = et.TagId;
                    }
                    catch
                    {
                        tagOffEditText.Text = string.Empty;
                    }
                }
                else
                {
                    tagOffEditText.Enabled = true;
                    tagOffEditText.Text = string.Empty;
                }
            }


            // These values reset the scan result for the new item. dtBlankDate is the marker for
            // "no date entered" that the date flags below pair with.
            tid = string.Empty;
            dtDmf = dtBlankDate;
            dtExp = dtBlankDate;
            calendarDmfEntered = false;
            calendarExpEntered = false;
            isDmfEntered = false;
            isExpEntered = false;
            isLimitEntered = false;
            dtLimit = dtBlankDate;
            epc = string.Empty;
            tidMatchingScannedEpc = string.Empty;

            lRegLabelTextView.Text = AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel + ": ";
            lRegValueTextView.Text = AppManager.Instance.Settings.SelectedReg;

            tidEditText.Enabled = true;
            bScan.Enabled = true;
            bTriggerMode.Enabled = true;
            // EXP display is preferred over DMF when both are allowed. If neither is allowed, no
            // date type is shown.
            displayedDateType = AppManager.Instance.Settings.SelectedEltemexAllowExpEntry ? DisplayedDateType.EXP : AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry ? DisplayedDateType.DMF : DisplayedDateType.None;
            setDateControlsVisibility(true);
            setUpSecureCheckBoxControlsVisibility();

            lEltemexTextView.Text = displayField;
            lPosValueTextView.Text = pld;

            initialiseNavigationButtons(false);
            setMenuItems(false);
            // When the tag-off field is not visible there is nothing to process on its lost focus,
            // so the flag starts true.
            tagOffLostFocusProcessed = tagOffEditText.Visibility != ViewStates.Visible;
            tagOffValueProcessed = string.Empty;

            lblSubComponent.Visibility = ViewStates.Gone;
            subComponentIndex = 0;
            subComponentCount = 0;
            // Sub-component occurrences count from 1 while the index and count start at 0. The
            // sub-component map is replaced, not cleared, for each item.
            subComponentOccurrence = 1;
            subComponents = new Dictionary<int, PartSubComponentDetail>();

            tidEditText.Visibility = ViewStates.Visible;
            tgonTextView.Visibility = ViewStates.Visible;

            setDatesButtonVisibility();

            // This mirrors the visibility test above but needs the setting to be exactly "Y". Mode
            // "D", whose tag-off field is locked, sends focus to the tag-on field instead.
            if (!AppManager.Instance.Settings.SelectedEltemexEmsecure &&
                !callingForm.Equals(CallingForm.Induction) &&
                AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("Y") &&
                (!AppManager.Instance.Settings.SelectedEltemexManualCheck || expectedTagExpiringOrExpired))
            {
                tagOffEditText.RequestFocus();
            }
            else
            {
                tidEditText.RequestFocus();
            }
            // Keeps the soft keyboard hidden, because input normally arrives from scans.
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            // The form is marked initialised before the saved ReadTag values are copied back into
            // the controls.
            isFormInitialised = true;
            // A non-null ReadTag holds values already captured for this item, and they are written
            // back into the controls. Otherwise a new ReadTag is started for this type and
            // sub-type.
            if (EmCheckApplication.ReadTag != null)
            {
                pno = EmCheckApplication.ReadTag.Pno;
                // The search starts at position 1, so entry 0 is never matched. It compares the
                // upper-cased IdKey with Pno exactly as stored. If nothing matches, the spinner
                // keeps its current selection.
                for (int i = 1; i < partsList.Count; i++)
                {
                    if (partsList[i].IdKey.ToUpper().Equals(EmCheckApplication.ReadTag.Pno))
                    {
                        pnoSpinner.SetSelection(i);
                        break;
                    }
                }

                // getDateFromString sets isExpEntered and isDmfEntered through ref. The calendar
                // flags copy them so the restored dates count as entered.
                dtExp = EltemexUtilShared.getDateFromString(EmCheckApplication.ReadTag.Exp, ref isExpEntered);
                dtDmf = EltemexUtilShared.getDateFromString(EmCheckApplication.ReadTag.Dmf, ref isDmfEntered);
                calendarDmfEntered = isDmfEntered;
                calendarExpEntered = isExpEntered;

                serEditText.Text = EmCheckApplication.ReadTag.Ser;
                tagOffEditText.Text = EmCheckApplication.ReadTag.TagOff;
                tidEditText.Text = EmCheckApplication.ReadTag.Tag;
                epc = EmCheckApplication.ReadTag.Epc;
                damagedCheckBox.Checked = EmCheckApplication.ReadTag.TagDamaged;
                swapConfirmed = EmCheckApplication.ReadTag.SwapConfirmed;
                scanTagManuallyChecked = EmCheckApplication.ReadTag.ScanItemManuallyChecked;
                AinEntered = EmCheckApplication.ReadTag.Ain;
                Bid = EmCheckApplication.ReadTag.Bid;

                if (AppManager.Instance.Settings.SelectedEltemexAllowExpEntry)
                {
                    displayedDateType = DisplayedDateType.EXP;
                    populateDateControls(DisplayedDateType.EXP, AppManager.Instance.Settings.SelectedEltemexDateEntryType, EmCheckApplication.ReadTag.Exp, ref dtExp);
                }
                else if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry)
                {
                    displayedDateType = DisplayedDateType.DMF;
                    populateDateControls(DisplayedDateType.DMF, AppManager.Instance.Settings.SelectedEltemexDateEntryType, EmCheckApplication.ReadTag.Dmf, ref dtDmf);
                }
                else if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry || AppManager.Instance.Settings.SelectedEltemexAllowExpEntry)
                {
                    if (!isExpEntered && !isDmfEntered)
                    {
                        unknownDateCheckBox.Checked = true;
                    }
                }

                // blankTag records whether the ReadTag was restored (false) or newly created
                // (true).
                blankTag = false;
                // limitCount here is the value from the setDatesButtonVisibility call above, which
                // ran before the spinner was moved to the restored part. Only a part with no dates
                // and exactly one limit, which also has exactly one saved limit, restores that
                // limit into the date controls.
                if (datesCount == 0 && limitCount == 1)
                {
                    if (EmCheckApplication.ReadTag.Limits != null && EmCheckApplication.ReadTag.Limits.Count == 1)
                    {
                        foreach (KeyValuePair<int, LimitDetail> entry in EmCheckApplication.ReadTag.Limits)
                        {
                            PartLimitDetail plDetail = EltemexUtilShared.getPartLimitDetail(eltemexType, eltemexSubType, pno, entry.Key);

                            // If the part has no limit detail for the saved limit id, nothing is
                            // restored and the date type stays as already set.
                            if (plDetail == null)
                                break;

                            string readLimit = entry.Value.LimitDate;

                            displayedDateType = DisplayedDateType.LIMIT;

                            //see if it is a life limit
                            if (plDetail.NextOrLast.Equals("L"))
                            {
                                int lifeYears = 0;
                                int lifeMonths = 0;
                                EltemexUtilShared.getLimitLife(eltemexType, eltemexSubType, pno, entry.Key, ref lifeYears, ref lifeMonths);
                                DateTime readLimitDate = EltemexUtilShared.getDateFromString(readLimit, ref isLimitEntered);
                                dtLimit = EltemexUtilShared.calculateLimitDateFromLife(dtLimit, lifeYears, lifeMonths, plDetail.DateFormat, false);
                                populateDateControls(DisplayedDateType.LIMIT, plDetail.DateFormat, readLimitDate.ToString("yyyy-MM-dd"), ref dtLimit);
                            }
                            else
                            {
                                populateDateControls(DisplayedDateType.LIMIT, plDetail.DateFormat, readLimit, ref dtLimit);
                            }

                            break;
                        }
                    }
                }
            }
            else
            {
                // The new ReadTag carries only the type and sub-type. Pno, limits and
                // sub-components are filled in later.
                EmCheckApplication.ReadTag = new EltemexReadTag();
                EmCheckApplication.ReadTag.EltemexType = eltemexType;
                EmCheckApplication.ReadTag.EltemexSubType = eltemexSubType;
                blankTag = true;
            }
        }

        /// <summary>
        /// Returns true only when nothing has been chosen or typed. For the Tags form outside a
        /// sub-component the form is never treated as blank.
        /// </summary>
        private bool isFormBlank()
        {
            if (callingForm.Equals(CallingForm.Tags) && !isSubComponent)
            {
                return false;
            }

            //Is not an emsecure equipment type
            string selectedPno = pnoSpinner.Visibility == ViewStates.Visible ? partsList[pnoSpinner.SelectedItemPosition].IdKey : string.Empty;
            if (pnoSpinner.Visibility != ViewStates.Visible || (!string.IsNullOrEmpty(selectedPno) && !selectedPno.Equals("---") && !selectedPno.Equals("-100")))
            {
                return false;
            }

            if (tidEditText.Text.Trim().Length > 0)
            {
                return false;
            }

            if (tagOffEditText.Text.Trim().Length > 0)
            {
                return false;
            }

            // Any date text, or any date spinner moved off position 0, counts as entered data.
            if (enteredDateEditText.Text.Trim().Length > 0 || monthSpinner.SelectedItemPosition > 0 || yearSpinner.SelectedItemPosition > 0 || daySpinner.SelectedItemPosition > 0)
            {
                return false;
            }

            if (serEditText.Text.Trim().Length > 0)
            {
                return false;
            }

            // Reaching this check requires the selected key to be empty, "---" or "-100". Of
            // these, an empty key inside a sub-component with a visible spinner still counts as
            // not blank.
            if (isSubComponent && pnoSpinner.Visibility == ViewStates.Visible && selectedPno.Equals(string.Empty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hides all date controls first, then decides on the dates button from datesCount and the
        /// selected part's limit count. limitCount is stored on the instance for initForm and other
        /// callers. Examples: datesCount 0 or 2 with no limits hides the button and the calendar
        /// text. A selected part with datesCount 1 and no limits hides only the button. A selected
        /// part with datesCount 0 and one limit hides the button because the single limit is
        /// entered directly. With no part selected, the remaining cases leave everything hidden.
        /// </summary>
        private void setDatesButtonVisibility()
        {
            setDateControlsVisibility(false);

            string selectedPno = pnoSpinner.Visibility == ViewStates.Visible ? partsList[pnoSpinner.SelectedItemPosition].IdKey : string.Empty;
            limitCount = (!string.IsNullOrEmpty(selectedPno)) ? EltemexUtilShared.getPartLimitsCount(eltemexType, eltemexSubType, selectedPno) : 0;

            if (datesCount == 0 || datesCount == 2)
            {
                //hide if there are no dates and no limits
                if (limitCount == 0)
                {
                    btnDates.Visibility = ViewStates.Gone;
                    calDateTextView.Visibility = ViewStates.Gone;
                    return;
                }
            }

            if (!string.IsNullOrEmpty(selectedPno) && (limitCount == 0))
            {
                btnDates.Visibility = ViewStates.Gone;
                return;
            }

            //hide if it's just limits
            if (!string.IsNullOrEmpty(selectedPno) && datesCount == 0 && limitCount == 1)
            {
                btnDates.Visibility = ViewStates.Gone;
                return;
            }

            // Reached with a selected part only when limits exist, other than the
            // single-limit-only case, and for datesCount 1, 2 or 3. The date layout and button are
            // shown and the calendar text is hidden.
            if (!string.IsNullOrEmpty(selectedPno))
            {
                dmfExpDateLinearLayout.Visibility = ViewStates.Visible;
                btnDates.Visibility = ViewStates.Visible;
                calDateTextView.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Works out the limit count from the spinner's selected part. When limits exist, it
        /// prepares an empty LimitDetail for each of them on either the current sub-component or
        /// the main ReadTag.
        /// </summary>
        private void initialiseLimits()
        {
            string selectedPno = pnoSpinner.Visibility == ViewStates.Visible ? partsList[pnoSpinner.SelectedItemPosition].IdKey : string.Empty;
            limitCount = (!string.IsNullOrEmpty(selectedPno)) ? EltemexUtilShared.getPartLimitsCount(eltemexType, eltemexSubType, selectedPno) : 0;

            if (limitCount > 0)
            {
                if (isSubComponent)
                {
                    // TryGetValue writes the found entry, or the default, into the shared
                    // subComponentDetail field. The code below therefore works on that shared
                    // field.
                    if (EmCheckApplication.ReadTag.SubComponents.TryGetValue(subComponentIndex, out subComponentDetail))
                    {
                        if (subComponentDetail.Limits != null)
                        {
                            // Existing sub-component limits are kept only when they belong to the
                            // same part and the list has more than one part. A part change, or a
                            // one-entry parts list, clears them so they can be rebuilt.
                            if (subComponentDetail.Pno != pno || partsList.Count == 1)
                            {
                                subComponentDetail.Limits.Clear();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            subComponentDetail.Limits = new Dictionary<int, LimitDetail>();
                        }
                    }
                }
                else
                {
                    if (EmCheckApplication.ReadTag.Limits != null)
                    {
                        // For the main tag, limits already captured for the same part are kept as
                        // they are. A different part clears them before reseeding.
                        if (EmCheckApplication.ReadTag.Pno != pno)
                        {
                            EmCheckApplication.ReadTag.Limits.Clear();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        EmCheckApplication.ReadTag.Limits = new Dictionary<int, LimitDetail>();
                    }
                }

                PartDetail partDetails;
                // The parts lookup uses the pno field, while the count above came from the
                // spinner's selected key. Each limit gets an empty date string keyed by LimitId,
                // and Dictionary.Add throws if the same LimitId is added twice.
                if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetails))
                {
                    if (partDetails != null)
                    {
                        foreach (KeyValuePair<int, PartLimitDetail> entry in partDetails.PartLimits)
                        {
                            if (isSubComponent)
                            {
                                subComponentDetail.Limits.Add(entry.Value.LimitId, new LimitDetail(entry.Value.LimitId, ""));
                            }
                            else
                            {
                                EmCheckApplication.ReadTag.Limits.Add(entry.Value.LimitId, new LimitDetail(entry.Value.LimitId, ""));
                            }
                        }
                    }
                }
            }
            else
            {
                // A part with no limits, or no selected part, leaves Limits null rather than an
                // empty map.
                if (isSubComponent)
                {
                    subComponentDetail.Limits = null;
                }
                else
                {
                    EmCheckApplication.ReadTag.Limits = null;
                }
            }
        }
    }
}
