/*
 * Builds and saves the sub-component pages of the induction scan form, with the shared
 * EmCheckApplication.ReadTag as the store between pages. initSubComponent rebuilds the controls
 * for the current subComponentIndex and either creates a blank SubComponentDetails entry for that
 * index or restores the form from the stored one. BtnDates_Click passes the same state to
 * LimitsActivity. updateTag writes the form back, into the indexed entry for a sub-component or
 * onto ReadTag itself for the main item, and on the finishing step calls updateScan and sets
 * ReadTag to null. limitsEntered and subComponentsValidated run the EltemexUtilShared checks over
 * that stored data.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using com.solradex.emcheck.android.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using com.solradex.emcheck.android.limits;
using Android;
using AeroCheckSharedLib;

namespace com.solradex.emcheck.android.induction
{
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        void initSubComponent()
        {
            // Cleared first and set true only at the end of the method, so it stays false while
            // the controls are rebuilt and stays false if the early return below is taken.
            isFormInitialised = false;

            isSubComponent = true;
            initialiseNavigationButtons(false);
            setMenuItems(false);

            // With no detail for this index the method stops here, after sub-component mode,
            // navigation and menus have already been switched, and before any field is cleared.
            if (!subComponents.TryGetValue(subComponentIndex, out PartSubComponentDetail thisSubComponent))
            {
                return;
            }

            // Occurrence counts how many consecutive entries, up to and including this one, share
            // its SubComponentId. For example, with ids A, B, B, B at indexes 0 to 3, index 3 gets
            // 3 and index 1 gets 1.
            if (subComponentIndex == 0)
            {
                subComponentOccurrence = 1;
            }
            else
            {
                // If the previous index has no entry, neither branch runs and
                // subComponentOccurrence keeps whatever value it already held.
                if (subComponentIndex > 0 && subComponents.TryGetValue(subComponentIndex - 1, out PartSubComponentDetail prevSubComponent))
                {
                    if (thisSubComponent.SubComponentId == prevSubComponent.SubComponentId)
                    {
                        subComponentOccurrence = 2;
                        // Starts at 2 for the matching previous entry and walks further back while
                        // ids still match. In the A, B, B, B example, index 3 checks index 1 (B,
                        // giving 3) and stops at index 0 (A).
                        for (int j = subComponentIndex - 2; subComponents.TryGetValue(j, out PartSubComponentDetail earlierSubComponent) && earlierSubComponent.SubComponentId == thisSubComponent.SubComponentId; j--)
                        {
                            subComponentOccurrence++;
                        }
                    }
                    else
                    {
                        subComponentOccurrence = 1;
                    }
                }

            }


            // The sub-component's type pair replaces the screen's current type and is also set in
            // EltemexUtilShared, so the part-list, limit and date lookups below all use it.
            eltemexType = thisSubComponent.EltemexType;
            eltemexSubType = thisSubComponent.EltemexSubType;
            String subCompPno = thisSubComponent.Pno;

            isPldSequenceAvailable = !string.IsNullOrEmpty(pldSequence);

            EltemexUtilShared.setSelectedEquipmentType(eltemexType, eltemexSubType);

            // Scan, TID, tag-on, trigger and location controls are removed from the layout. The
            // tag-off field and its label are Invisible, so they keep their space.
            bScan.Visibility = ViewStates.Gone;
            tidEditText.Visibility = ViewStates.Gone;

            tgonTextView.Visibility = ViewStates.Gone;

            tagOffEditText.Visibility = ViewStates.Invisible;
            tgoffTextView.Visibility = tagOffEditText.Visibility;

            bTriggerMode.Visibility = ViewStates.Gone;
            bScan.Visibility = ViewStates.Gone;
            lblSubComponent.Visibility = ViewStates.Visible;
            bLoc.Visibility = ViewStates.Gone;

            try
            {
                // Shows "Sub component i of n" followed by the text after the first '-' in
                // displayField, trimmed. With no '-', IndexOf gives -1, the start becomes 0 and
                // the whole string is kept. If this throws, for example on a null displayField,
                // the unsplit value is shown instead.
                lblSubComponent.Text = "Sub component " + subComponentIndex + " of " + subComponentCount + "\r\n" + displayField.Substring(displayField.IndexOf('-') + 1).Trim();
            }
            catch
            {
                lblSubComponent.Text = "Sub component " + subComponentIndex + " of " + subComponentCount + "\r\n" + displayField;
            }

            // Only looks the sequence up when none is held. The call can update pldSequence and
            // sortOrder through ref.
            if (string.IsNullOrEmpty(pldSequence))
            {
                EltemexUtilShared.findPldSequence(pld, eltemexType, eltemexSubType, ref pldSequence, ref sortOrder);
            }

            // The manual-check setting forces rfidMode off whatever RfidScanOnTrigger says.
            if (AppManager.Instance.Settings.SelectedEltemexManualCheck)
            {
                rfidMode = false;
            }
            else
            {
                rfidMode = AppManager.Instance.Settings.RfidScanOnTrigger;
            }

            // In Emsecure mode the part number and serial controls are hidden and pno comes from
            // the company config, not from the sub-component. The damaged-tag option is shown only
            // for the Replacement, Reporte and Blank forms.
            if (AppManager.Instance.Settings.SelectedEltemexEmsecure)
            {
                partNoLinearLayout.Visibility = ViewStates.Gone;
                pnoTextView.Visibility = ViewStates.Gone;
                pnoSpinner.Visibility = ViewStates.Gone;

                serEditText.Visibility = ViewStates.Gone;
                serTextView.Visibility = serEditText.Visibility;

                pno = AppManager.Instance.DataProvider.CompanyConfig.EmsecurePno;

                if (callingForm.Equals(CallingForm.Replacement) || callingForm.Equals(CallingForm.Reporte) || callingForm.Equals(CallingForm.Blank))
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
                dmfExpDateLinearLayout.Visibility = ViewStates.Visible;

                damagedTagLinearLayout.Visibility = ViewStates.Gone;
                damagedCheckBox.Visibility = ViewStates.Gone;
                manuallyCheckedLinearLayout.Visibility = ViewStates.Gone;
                scanItemManuallyCheckBox.Visibility = ViewStates.Gone;

                // The serial box is shown when either serial request or AIN is enabled. Its hint
                // is "Serial No:" when serial request is on and "A/C Ser:" otherwise, and the
                // label copies that hint.
                serEditText.Visibility = ((AppManager.Instance.Settings.SelectedEltemexRequestSerialNo || AppManager.Instance.Settings.SelectedEltemexAinEnabled) ? ViewStates.Visible : ViewStates.Gone);
                serTextView.Visibility = serEditText.Visibility;

                if (AppManager.Instance.Settings.SelectedEltemexRequestSerialNo)
                {
                    serEditText.Hint = "Serial No:";
                }
                else
                {
                    serEditText.Hint = "A/C Ser:";
                }
                serTextView.Text = serEditText.Hint;

                // subCompPno must not be null, since Trim is called on it. A blank part number
                // loads the full parts list and leaves pno empty. Otherwise the list is narrowed
                // to that one part and pno is set to the trimmed value.
                if (subCompPno.Trim().Length == 0)
                {
                    setSelectedPartsList(false);
                    enteredDateEditText.Text = string.Empty;
                    pno = string.Empty;
                }
                else
                {
                    setSelectedSubComponentPartsList(subCompPno.Trim());
                    pno = subCompPno.Trim();
                }

                // DATES
                resetDayAdapter((AppManager.Instance.Settings.SelectedEltemexDateEntryOptional || EltemexUtilShared.DMFAndEXPEnabled));
                resetMonthAdapter((AppManager.Instance.Settings.SelectedEltemexDateEntryOptional || EltemexUtilShared.DMFAndEXPEnabled));
                resetYearAdapter(displayedDateType.Equals(DisplayedDateType.DMF), (AppManager.Instance.Settings.SelectedEltemexDateEntryOptional || EltemexUtilShared.DMFAndEXPEnabled));
                enteredDateEditText.Text = string.Empty;

                damagedTagLinearLayout.Visibility = ViewStates.Gone;
                damagedCheckBox.Visibility = ViewStates.Gone;
                manuallyCheckedLinearLayout.Visibility = ViewStates.Gone;
                scanItemManuallyCheckBox.Visibility = ViewStates.Gone;
            }


            // Every per-item entry value is reset so nothing carries over from the previous page.
            // Values are restored below only when a stored detail exists for this index.
            damagedCheckBox.Checked = false;
            scanItemManuallyCheckBox.Checked = false;

            tidEditText.Text = string.Empty;
            tagOffEditText.Text = string.Empty;
            serEditText.Text = string.Empty;
            serFrom2DBarcode = string.Empty;
            ainFrom2DBarcode = string.Empty;

            PartSerialEntered = string.Empty;

            tagOffLostFocusProcessed = true;
            tagOffValueProcessed = string.Empty;
            tid = string.Empty;

            dtDmf = dtBlankDate;
            dtExp = dtBlankDate;
            calendarDmfEntered = false;
            calendarExpEntered = false;
            isDmfEntered = false;
            isExpEntered = false;

            epc = string.Empty;
            tidMatchingScannedEpc = string.Empty;

            dtLimit = dtBlankDate;
            isLimitEntered = false;

            if (!callingForm.Equals(CallingForm.Replacement) && index.Equals(GetCount() - 1))
            {
                if (isPldSequenceAvailable)
                {
                    bNext.Enabled = false;
                }
            }
            else
            {
                bNext.Enabled = true;
            }

            if (index.Equals(GetCount() - 1) && subComponentIndex <= subComponentCount)
            {
                bNext.Enabled = true;
            }

            // Runs after all fields are reset, so visibility is decided on the cleared state,
            // before any stored values are restored below.
            setDatesButtonVisibility();
            setDateControlsVisibility(true);
            setUpSecureCheckBoxControlsVisibility();

            isFormInitialised = true;

            // ReadTag itself must already be non-null here. Only its SubComponents dictionary is
            // created on demand.
            if (EmCheckApplication.ReadTag.SubComponents == null)
            {
                EmCheckApplication.ReadTag.SubComponents = new Dictionary<int, SubComponentDetails>();
            }

            // On the first visit a blank detail is stored under this index so that updateTag,
            // BtnDates_Click and limitsEntered can find it. Limits are initialised only when the
            // sub-component has a part number.
            if (!EmCheckApplication.ReadTag.SubComponents.TryGetValue(subComponentIndex, out subComponentDetail))
            {
                subComponentDetail = new SubComponentDetails();
                subComponentDetail.SubComponentId = thisSubComponent.SubComponentId;
                subComponentDetail.Pno = thisSubComponent.Pno;
                subComponentDetail.Ser = string.Empty;
                subComponentDetail.Dmf = string.Empty;
                subComponentDetail.Exp = string.Empty;
                subComponentDetail.Validated = false;
                subComponentDetail.Limits = null;

                EmCheckApplication.ReadTag.SubComponents.Add(subComponentIndex, subComponentDetail);

                if (subCompPno.Trim().Length > 0)
                {
                    initialiseLimits();
                }
            }
            else
            {
                // On a revisit the spinner is moved to the part whose upper-cased IdKey equals the
                // stored Pno, so a stored Pno that is not upper case never matches. Position 0 is
                // never compared.
                for (int i = 1; i < partsList.Count; i++)
                {
                    if (partsList[i].IdKey.ToUpper().Equals(subComponentDetail.Pno))
                    {
                        pnoSpinner.SetSelection(i);
                        break;
                    }
                }

                serEditText.Text = subComponentDetail.Ser;

                // exp
                dtExp = EltemexUtilShared.getDateFromString(subComponentDetail.Exp, ref isExpEntered);

                // dmf
                dtDmf = EltemexUtilShared.getDateFromString(subComponentDetail.Dmf, ref isDmfEntered);
                // The getDateFromString calls above set isExpEntered and isDmfEntered through ref.
                // Only the case of one date and no limits refills the date controls, using
                // whichever date type is displayed.
                if (limitCount == 0 && datesCount == 1)
                {
                    if (displayedDateType.Equals(DisplayedDateType.DMF))
                    {
                        populateDateControls(DisplayedDateType.DMF, AppManager.Instance.Settings.SelectedEltemexDateEntryType, subComponentDetail.Dmf, ref dtDmf);
                    }
                    else if (displayedDateType.Equals(DisplayedDateType.EXP))
                    {
                        populateDateControls(DisplayedDateType.EXP, AppManager.Instance.Settings.SelectedEltemexDateEntryType, subComponentDetail.Exp, ref dtExp);
                    }
                }

                // The one-limit, no-date case restores the controls only when exactly one stored
                // limit exists. The loop body runs at most once because of the breaks, and a
                // missing part limit detail leaves the controls empty.
                if (datesCount == 0 && limitCount == 1)
                {
                    if (subComponentDetail.Limits != null)
                    {
                        if (subComponentDetail.Limits.Count == 1)
                        {
                            foreach (KeyValuePair<int, LimitDetail> kvp in subComponentDetail.Limits)
                            {
                                PartLimitDetail partLimitDetail = EltemexUtilShared.getPartLimitDetail(eltemexType, eltemexSubType, pno, kvp.Key);
                                if (partLimitDetail == null)
                                {
                                    break;
                                }

                                string limitDate = kvp.Value.LimitDate;
                                displayedDateType = DisplayedDateType.LIMIT;
                                // For NextOrLast "L", the stored date is passed through
                                // calculateLimitDateFromLife with the last argument false before
                                // display. updateTag calls it with true when saving. Other limits
                                // are shown as stored.
                                if (partLimitDetail.NextOrLast.Equals("L"))
                                {
                                    int lifeYears = 0;
                                    int lifeMonths = 0;
                                    EltemexUtilShared.getLimitLife(eltemexType, eltemexSubType, pno, kvp.Key, ref lifeYears, ref lifeMonths);

                                    dtLimit = EltemexUtilShared.getDateFromString(limitDate, ref isLimitEntered);
                                    DateTime dt = EltemexUtilShared.calculateLimitDateFromLife(dtLimit, lifeYears, lifeMonths, partLimitDetail.DateFormat, false);
                                    populateDateControls(DisplayedDateType.LIMIT, partLimitDetail.DateFormat, limitDate, ref dt);
                                }
                                else
                                {
                                    populateDateControls(DisplayedDateType.LIMIT, partLimitDetail.DateFormat, limitDate, ref dtLimit);
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        void setSelectedSubComponentPartsList(String partNo)
        {
            // The lookup key is eltemexType, a '|' and eltemexSubType. An unknown key gives an
            // empty source list and so an empty spinner.
            if (!AppManager.Instance.DataProvider.PartsList.TryGetValue(eltemexType + "|" + eltemexSubType, out List<Part> pl))
            {
                pl = new List<Part>();
            }

            partsList = new List<Part>();
            partsList.Clear();
            // Adds only the first part whose IdKey equals partNo exactly and whose HasBom is
            // false, so the list ends with zero or one entry.
            foreach (Part part in pl)
            {
                if (part.IdKey.Equals(partNo) && !part.HasBom)
                {
                    partsList.Add(part);
                    break;
                }
            }

            ArrayAdapter aaPart;

            // The spinner item layout depends on whether an internal Zebra reader is detected.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                aaPart = new ArrayAdapter(this, Resource.Layout.FormSpinnerItemZebra, partsList);
            }
            else
            {
                aaPart = new ArrayAdapter(this, Resource.Layout.FormSpinnerItem, partsList);
            }

            aaPart.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            pnoSpinner.Adapter = aaPart;

            pnoSpinner.SetSelection(0);

            // The same list instance is placed in shared settings, so readers of SelectedPartsList
            // see this narrowed list.
            AppManager.Instance.Settings.SelectedPartsList = partsList;
        }

        private void BtnDates_Click(object sender, EventArgs e)
        {
            Intent myIntent = new Intent(this, typeof(LimitsActivity));

            myIntent.PutExtra("doSelectRegAndType", false);
            myIntent.PutExtra("blankTag", blankTag);
            myIntent.PutExtra("isDmfEntered", isDmfEntered);
            myIntent.PutExtra("isExpEntered", isExpEntered);
            myIntent.PutExtra("calendarDmfEntered", calendarDmfEntered);
            myIntent.PutExtra("calendarExpEntered", calendarExpEntered);

            // Type, calling-form flags, sub-component position and pno go to LimitsActivity inside
            // one LimitParam object. The entry flags go as plain intent extras.
            LimitParam limitParams = new LimitParam();
            limitParams.eltemexType = eltemexType;
            limitParams.eltemexSubType = eltemexSubType;
            limitParams.isReplacement = callingForm.Equals(CallingForm.Replacement);
            limitParams.calledFromExceptionReportOrMenu = callingForm.Equals(CallingForm.Reporte) || callingForm.Equals(CallingForm.Blank);
            limitParams.subComponentCount = subComponentCount;
            limitParams.subComponentIndex = subComponentIndex;
            limitParams.pno = this.pno;

            if (teiDates == null)
            {
                limitParams.teiDates = null;
            }
            else
            {
                // A new dictionary is built from the pairs, so adding or removing keys through
                // limitParams does not change this screen's teiDates.
                limitParams.teiDates = new Dictionary<string, string>(teiDates);
            }

            // A sub-component needs its stored detail and sends its stored Dmf and Exp strings
            // with assemblyRef "SC". Without a detail the method returns and LimitsActivity is not
            // started.
            if (isSubComponent)
            {
                if (EmCheckApplication.ReadTag.SubComponents != null && EmCheckApplication.ReadTag.SubComponents.TryGetValue(subComponentIndex, out SubComponentDetails st))
                {
                    limitParams.assemblyRef = "SC";

                    myIntent.PutExtra("dtDmf", st.Dmf);
                    myIntent.PutExtra("dtExp", st.Exp);
                }
                else
                {
                    limitParams = null;
                    return;
                }
            }
            else
            {
                // The main item sends dtDmf and dtExp formatted as yyyy-MM-dd.
                limitParams.assemblyRef = "MAIN";

                myIntent.PutExtra("dtDmf", dtDmf.ToString("yyyy-MM-dd"));
                myIntent.PutExtra("dtExp", dtExp.ToString("yyyy-MM-dd"));
            }

            Bundle limitsArgs = new Bundle();
            // LimitParam travels as a binder under the key "limitParams", wrapped in
            // ObjectWrapperForBinder, not as separate extras.
            limitsArgs.PutBinder("limitParams", new ObjectWrapperForBinder(limitParams));
            myIntent.PutExtras(limitsArgs);

            // Request code 20 marks this result when it comes back to the activity's result
            // callback.
            StartActivityForResult(myIntent, 20);
        }

        async Task updateTag()
        {
            string dmfDate = string.Empty;
            string expDate = string.Empty;

            if (isSubComponent)
            {
                if (EmCheckApplication.ReadTag.SubComponents.TryGetValue(subComponentIndex, out subComponentDetail))
                {
                    subComponentDetail.Pno = pno;
                    // The serial is trimmed and upper-cased. The occurrence is the one counted in
                    // initSubComponent.
                    subComponentDetail.Ser = serEditText.Text.Trim().ToUpper();
                    subComponentDetail.Occurrence = subComponentOccurrence;

                    // parseDateTimes reads the date picker text, the typed text, the three spinner
                    // selections and the unknown-date box, and updates the date and its entered
                    // flag through ref. The selected spinner positions must be valid indexes into
                    // daysList, monthsList and yearsList. calculateExpDmf then returns both dates
                    // as strings.
                    if (limitCount == 0 && datesCount == 1)
                    {
                        if (displayedDateType.Equals(DisplayedDateType.DMF))
                        {
                            EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI), enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition], monthsList[monthSpinner.SelectedItemPosition], yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern, unknownDateCheckBox.Checked, dtBlankDate, AppManager.Instance.Settings.SelectedEltemexDateEntryType, ref dtDmf, ref isDmfEntered);
                        }
                        else if (displayedDateType.Equals(DisplayedDateType.EXP))
                        {
                            EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI), enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition], monthsList[monthSpinner.SelectedItemPosition], yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern, unknownDateCheckBox.Checked, dtBlankDate, AppManager.Instance.Settings.SelectedEltemexDateEntryType, ref dtExp, ref isExpEntered);
                        }

                        EltemexUtilShared.calculateExpDmf(eltemexType, eltemexSubType, pno, isDmfEntered, dtDmf, isExpEntered, dtExp, out dmfDate, out expDate);

                        subComponentDetail.Dmf = dmfDate;
                        subComponentDetail.Exp = expDate;
                    }

                    // Limits is cleared before the add, so the entry ends with exactly one limit
                    // for currentLimitId. When no limit is entered, the existing Limits are left
                    // unchanged.
                    if (datesCount==0 && limitCount == 1)
                    {
                        PartLimitDetail partLimitDetail = EltemexUtilShared.getPartLimitDetail(eltemexType, eltemexSubType, pno, currentLimitId);
                        if (partLimitDetail != null)
                        {
                            EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI), enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition], monthsList[monthSpinner.SelectedItemPosition], yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern, unknownDateCheckBox.Checked, dtBlankDate, partLimitDetail.DateFormat, ref dtLimit, ref isLimitEntered);
                            if (isLimitEntered)
                            {
                                if (subComponentDetail.Limits == null)
                                {
                                    subComponentDetail.Limits = new Dictionary<int, LimitDetail>();
                                }
                                else
                                {
                                    subComponentDetail.Limits.Clear();
                                }

                                // For NextOrLast "L", the entered date is converted with
                                // calculateLimitDateFromLife and the last argument true, then
                                // stored as yyyy-MM-dd. Other limits store the entered date as it
                                // is.
                                if (partLimitDetail.NextOrLast.Equals("L"))
                                {
                                    int lifeYears = 0;
                                    int lifeMonths = 0;
                                    EltemexUtilShared.getLimitLife(eltemexType, eltemexSubType, pno, currentLimitId, ref lifeYears, ref lifeMonths);

                                    DateTime dt = EltemexUtilShared.calculateLimitDateFromLife(dtLimit, lifeYears, lifeMonths, partLimitDetail.DateFormat, true);
                                    subComponentDetail.Limits.Add(currentLimitId, new LimitDetail(currentLimitId, dt.ToString("yyyy-MM-dd")));
                                }
                                else
                                {
                                    subComponentDetail.Limits.Add(currentLimitId, new LimitDetail(currentLimitId, dtLimit.ToString("yyyy-MM-dd")));
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // For the main item the dates come straight from the dtDmf and dtExp fields. They
                // are not re-parsed from the controls here.
                EltemexUtilShared.calculateExpDmf(eltemexType, eltemexSubType, pno, isDmfEntered, dtDmf, isExpEntered, dtExp, out dmfDate, out expDate);

                // In AIN mode the typed text goes to AinEntered, and ReadTag.Ser below receives
                // PartSerialEntered as it already stands.
                if (AppManager.Instance.Settings.SelectedEltemexAinEnabled)
                {
                    AinEntered = serEditText.Text.ToUpper();
                }
                else
                {
                    PartSerialEntered = serEditText.Text.ToUpper();
                }

                // Action is "I" only for the Inducting form and "R" for every other form.
                EmCheckApplication.ReadTag.Action = callingForm.Equals(CallingForm.Inducting) ? "I" : "R";
                EmCheckApplication.ReadTag.Pno = pno;
                EmCheckApplication.ReadTag.Ser = PartSerialEntered;
                EmCheckApplication.ReadTag.Dmf = dmfDate;
                EmCheckApplication.ReadTag.Exp = expDate;
                EmCheckApplication.ReadTag.TagOff = tagOffEditText.Text.Trim().ToUpper();
                EmCheckApplication.ReadTag.Tag = tidEditText.Text;
                EmCheckApplication.ReadTag.EltemexType = eltemexType;
                EmCheckApplication.ReadTag.EltemexSubType = eltemexSubType;
                EmCheckApplication.ReadTag.Epc = epc;
                EmCheckApplication.ReadTag.TagDamaged = damagedCheckBox.Checked;
                EmCheckApplication.ReadTag.SwapConfirmed = swapConfirmed;
                EmCheckApplication.ReadTag.ScanItemManuallyChecked = scanTagManuallyChecked;
                EmCheckApplication.ReadTag.Ain = AinEntered;
                EmCheckApplication.ReadTag.Bid = Bid;

                // The attribute key uses the type pair from settings and the trimmed TID.
                // STagAttributes is tried first, then TagAttributes, and NotAccomplished is false
                // when neither has the tag.
                EquipmentTag tag = new EquipmentTag(AppManager.Instance.Settings.SelectedEltemexType, AppManager.Instance.Settings.SelectedEltemexSubType, tidEditText.Text.Trim());

                if (!AppManager.Instance.DataProvider.STagAttributes.TryGetValue(tag, out EquipmentTagAttributes eta)){
                    AppManager.Instance.DataProvider.TagAttributes.TryGetValue(tag, out eta);
                }

                if (eta != null)
                {
                    EmCheckApplication.ReadTag.NotAccomplished = eta.NotAccomplished;
                }
                else
                {
                    EmCheckApplication.ReadTag.NotAccomplished = false;
                }

                // Same single-limit handling as the sub-component branch, but written into
                // ReadTag.Limits.
                if (datesCount == 0 && limitCount == 1)
                {
                    PartLimitDetail partLimitDetail = EltemexUtilShared.getPartLimitDetail(eltemexType, eltemexSubType, pno, currentLimitId);
                    if (partLimitDetail != null)
                    {
                        EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI), enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition], monthsList[monthSpinner.SelectedItemPosition], yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern, unknownDateCheckBox.Checked, dtBlankDate, partLimitDetail.DateFormat, ref dtLimit, ref isLimitEntered);
                        if (isLimitEntered)
                        {
                            if (EmCheckApplication.ReadTag.Limits == null)
                            {
                                EmCheckApplication.ReadTag.Limits = new Dictionary<int, LimitDetail>();
                            }
                            else
                            {
                                EmCheckApplication.ReadTag.Limits.Clear();
                            }                                

                            if (partLimitDetail.NextOrLast.Equals("L"))
                            {
                                int lifeYears = 0;
                                int lifeMonths = 0;
                                EltemexUtilShared.getLimitLife(eltemexType, eltemexSubType, pno, currentLimitId, ref lifeYears, ref lifeMonths);

                                DateTime dt = EltemexUtilShared.calculateLimitDateFromLife(dtLimit, lifeYears, lifeMonths, partLimitDetail.DateFormat, true);
                                EmCheckApplication.ReadTag.Limits.Add(currentLimitId, new LimitDetail(currentLimitId, dt.ToString("yyyy-MM-dd")));
                            }
                            else
                            {
                                EmCheckApplication.ReadTag.Limits.Add(currentLimitId, new LimitDetail(currentLimitId, dtLimit.ToString("yyyy-MM-dd")));
                            }
                        }
                    }
                }
            }

            // Finishing step: a move that is not Next or Save at index 0, or Next or Save at the
            // last index, or any move when there are no sub-components. For example, Save at index
            // 3 of 3 qualifies, while Next at index 2 of 3 does not. With automatic sign-off
            // enabled, the warning is cleared and checkForecastedItem is awaited before
            // updateScan. ReadTag is then null, so it must be set again before the code above
            // runs.
            if (((!action.Equals(ActionMode.Next) && !action.Equals(ActionMode.Save)) && (subComponentCount == 0 || subComponentIndex == 0)) || ((action.Equals(ActionMode.Next) || action.Equals(ActionMode.Save)) && (subComponentCount == 0 || subComponentIndex == subComponentCount)))
            {
                if (AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
                {
                    EmCheckApplication.SecondSetOfEyesWarningMessage = string.Empty;
                    await checkForecastedItem();
                }

                await updateScan();

                EmCheckApplication.ReadTag = null;
            }
        }

        bool limitsEntered(ref string errMsg)
        {
            // Recomputes the shared limitCount field as a side effect, which initSubComponent and
            // updateTag also read. An empty pno gives 0, and then the method returns true.
            limitCount = string.IsNullOrEmpty(pno) ? 0 : EltemexUtilShared.getPartLimitsCount(eltemexType, eltemexSubType, pno);
            if (limitCount > 0)
            {
                if (isSubComponent)
                {
                    // A sub-component with no stored detail falls through to return true. A detail
                    // with null Limits fails with the prompt. validateLimits also receives the
                    // stored Dmf and Exp strings, plus a flag that is true for the Reporte and
                    // Blank forms.
                    if (EmCheckApplication.ReadTag.SubComponents.TryGetValue(subComponentIndex, out subComponentDetail))
                    {
                        if (subComponentDetail.Limits == null)
                        {
                            errMsg = "Please enter the limits";
                            return false;
                        }

                        return EltemexUtilShared.validateLimits(subComponentDetail.Limits, eltemexType, eltemexSubType, pno, subComponentDetail.Dmf, subComponentDetail.Exp, callingForm.Equals(CallingForm.Reporte) || callingForm.Equals(CallingForm.Blank), ref errMsg);
                    }
                }
                else
                {
                    // The main item is checked against ReadTag.Limits and ReadTag's own Dmf and
                    // Exp, as written by updateTag.
                    if (EmCheckApplication.ReadTag.Limits == null)
                    {
                        errMsg = "Please enter the limits";
                        return false;
                    }

                    return EltemexUtilShared.validateLimits(EmCheckApplication.ReadTag.Limits, eltemexType, eltemexSubType, pno, EmCheckApplication.ReadTag.Dmf, EmCheckApplication.ReadTag.Exp, callingForm.Equals(CallingForm.Reporte) || callingForm.Equals(CallingForm.Blank), ref errMsg);
                }
            }

            return true;
        }

        bool subComponentsValidated()
        {
            if (subComponentCount > 0)
            {
                // Uses the same finishing condition as updateTag. Fewer stored entries than
                // subComponentCount fails before validation; for example, a count of 3 with
                // entries for only two indexes returns false.
                if (((!action.Equals(ActionMode.Next) && !action.Equals(ActionMode.Save)) && (subComponentCount == 0 || subComponentIndex == 0)) || ((action.Equals(ActionMode.Next) || action.Equals(ActionMode.Save)) && (subComponentCount == 0 || subComponentIndex == subComponentCount)))
                {
                    if (EmCheckApplication.ReadTag.SubComponents == null || EmCheckApplication.ReadTag.SubComponents.Count < subComponentCount)
                    {
                        return false;
                    }

                    return EltemexUtilShared.validateSubComponents(EmCheckApplication.ReadTag.SubComponents);
                }
            }

            // No sub-components, or a step that is not the finishing one, passes without any
            // check.
            return true;
        }
    }
}
