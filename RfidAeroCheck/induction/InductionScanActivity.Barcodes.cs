/*
 * Links barcode and RFID input to the controls of the induction scan form. setSelectedPartsList
 * builds the part spinner for the current type and subtype, and its position 0 holds the
 * instruction entry, so index 0 means "no part chosen" throughout. Barcode text comes from the
 * camera (performBarcodeScan, then the permission check, then startBarcodeScanner) or through
 * processTidBarcodeScan, and setControlsFromTeiString spreads its TEI fields over the serial, tag
 * id, AIN, BID, part and date controls. setControlsFromTeiString also decides whether an RFID
 * search should follow. performScan picks power levels for each reader type and starts that
 * search, and storeValidRfids files the tags it accepts in scannedEpcsAndTagids.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Com.Zebra.Rfid.Api3;
using Java.Util;
using MWBarcodeScanner;
using Object = System.Object;
using Com.Soltalin.Nurapi;

namespace com.solradex.emcheck.android.induction
{
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        #region Methods
        /// <summary>
        /// Rebuilds partsList and the spinner adapter. It looks up the provider's parts under the
        /// key type + "|" + subtype (type "12", subtype "3" gives "12|3"). It can narrow the list
        /// to the position's characteristic, then to approved parts or to parts without a BOM. It
        /// collapses runs of blank entries and puts the instruction entry first.
        /// </summary>
        private void setSelectedPartsList(bool showApprovedOnly)
        {
            partsList = new List<Part>();
            List<Part> partList = null;

            // When the key is missing, the method goes on with an empty list, so the spinner ends
            // up holding only the instruction entry.
            if (!AppManager.Instance.DataProvider.PartsList.TryGetValue(eltemexType + "|" + eltemexSubType, out partList))
            {
                partList = new List<Part>();
            }

            // The list is copied, so the removals below change only this screen's list and not the
            // list held by the data provider.
            partsList = new List<Part>(partList);

            // int.Parse throws FormatException if pldSequence is not numeric, and nothing here
            // catches it.
            EquipmentPosition equipmentPosition = new EquipmentPosition(pld, int.Parse(pldSequence), eltemexType, eltemexSubType);
            EquipmentPositionAttributes equipmentPositionAttributes = null;
            // Filtering by characteristic happens only when attributes exist for this exact
            // position and MatchCharacteristic is set. Otherwise every part for the type and
            // subtype stays in the list.
            if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(equipmentPosition, out equipmentPositionAttributes) && equipmentPositionAttributes != null && equipmentPositionAttributes.MatchCharacteristic)
            {
                List<Part> selectedPartLst = new List<Part>();
                int selectedPartCount = 0;

                foreach (var part in partsList)
                {
                    // Three kinds of entry are kept: "---" entries, the company's configured other
                    // part number, and parts whose characteristic equals the position's
                    // characteristic.
                    if (part.IdKey.Equals("---") || part.IdKey.Equals(AppManager.Instance.DataProvider.CompanyConfig.OtherPno) || part.PartCharacteristicId.Equals(equipmentPositionAttributes.PartCharacteristicId))
                    {
                        // A blank entry is dropped when the last entry kept is also blank, so
                        // several blank separators in a row become one.
                        if (selectedPartCount > 0 && string.IsNullOrEmpty(part.DisplayValue) && string.IsNullOrEmpty(selectedPartLst[selectedPartCount - 1].DisplayValue))
                            continue;

                        // When the approved-only filter is on, it is applied here, while the list
                        // is built.
                        if (!showApprovedOnly || part.Approved)
                        {
                            selectedPartLst.Add(part);
                            selectedPartCount++;
                        }
                    }
                }

                partsList = new List<Part>(selectedPartLst);

                equipmentPosition = null;
                equipmentPositionAttributes = null;
                selectedPartLst = null;
            }

            equipmentPosition = null;
            partList = null;

            if (showApprovedOnly)
            {
                // Walks backwards so that RemoveAt never shifts an entry the loop has not yet
                // visited. The same reason applies to the two loops below.
                for (int i = partsList.Count - 1; i > 0; i--)
                {
                    if (!partsList[i].Approved)
                    {
                        partsList.RemoveAt(i);
                    }
                }
            }
            else
            {
                // Without the approved-only filter, parts that have a BOM are taken out instead.
                for (int i = partsList.Count - 1; i >= 0; i--)
                {
                    if (partsList[i].HasBom)
                    {
                        partsList.RemoveAt(i);
                    }
                }
            }

            // A second blank-collapsing pass over the whole list. A blank first entry is removed,
            // and a blank entry that follows another blank is removed. Example ["A","","","B"]:
            // index 2 goes because index 1 is blank, which leaves ["A","","B"].
            for (int i = partsList.Count - 1; i >= 0; i--)
            {
                Part part = partsList[i];
                if (i == 0)
                {
                    if (part.DisplayValue.Trim().Length == 0)
                    {
                        partsList.RemoveAt(i);
                    }
                }
                else
                {
                    if (partsList[i - 1].DisplayValue.Trim().Length == 0 && part.DisplayValue.Trim().Length == 0)
                    {
                        partsList.RemoveAt(i);
                    }
                }
            }

            // The instruction entry goes to index 0 unless the first remaining part's IdKey,
            // uppercased, already equals "-100". That is why later code treats spinner position 0
            // as "nothing selected".
            if (partsList.Count == 0 || (partsList.Count > 0 && !partsList[0].IdKey.ToUpper().Equals("-100")))
            {
                partsList.Insert(0, instruction);
            }

            ArrayAdapter<Part> adapter;
            // The spinner row layout depends on whether an internal reader is detected. The
            // drop-down rows always use the stock Android layout.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                adapter = new ArrayAdapter<Part>(this, Resource.Layout.spinner_layout, partsList);
            }
            else
            {
                adapter = new ArrayAdapter<Part>(this, Resource.Layout.spinner_layout_large, partsList);
            }
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            pnoSpinner.Adapter = adapter;
            pnoSpinner.SetSelection(0);

            // Settings gets the same list instance as partsList, not a copy.
            AppManager.Instance.Settings.SelectedPartsList = partsList;
        }

        /// <summary>
        /// Managed-dialog hook that returns a date picker only for DateDialogID. mCal supplies a
        /// zero-based month, which is the form DatePickerDialog expects.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            if (id == Constants.DateDialogID)
            {
                return new DatePickerDialog(this, DmfExpSetListener, mCal.Get(CalendarField.Year), mCal.Get(CalendarField.Month),
                        mCal.Get(CalendarField.Date));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Managed dialogs are reused once created, so the picker's date is reset to mCal each time
        /// it is about to be shown.
        /// </summary>
        protected override void OnPrepareDialog(int id, Dialog dialog)
        {
            if (id == Constants.DateDialogID)
            {
                ((DatePickerDialog)dialog).UpdateDate(mCal.Get(CalendarField.Year), mCal.Get(CalendarField.Month),
                    mCal.Get(CalendarField.Date));
            }
        }

        /// <summary>
        /// Stores the picked date and shows it in short date format. When DMF/EXP entry is enabled,
        /// the date entry type is "C" and the picker was opened by a click, it marks the date type
        /// now shown as entered and clears the unknown-date box.
        /// </summary>
        protected void DmfExpSetListener(Object sender, DatePickerDialog.DateSetEventArgs e)
        {
            dtpDateEntry = e.Date;
            calSelectedDateEditText.Text = (dtpDateEntry.ToShortDateString());

            if (EltemexUtilShared.DMFAndEXPEnabled)
            {
                if ("C".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType) && datePickerClicked)
                {
                    if (displayedDateType.Equals(DisplayedDateType.DMF))
                    {
                        calendarDmfEntered = true;
                    }
                    else if (displayedDateType.Equals(DisplayedDateType.EXP))
                    {
                        calendarExpEntered = true;
                    }
                    // The click flag is cleared so that a later date-set event is not counted as
                    // calendar entry unless the picker is clicked again.
                    datePickerClicked = false;
                    unknownDateCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Fills the tag-off field from the first TEI whose four-character prefix is "SER ", "UCN "
        /// or "SEQ ", and returns true. For example, "ser 12ab" puts "12AB" in the field. It
        /// returns false when no TEI matches.
        /// </summary>
        private bool setTagOffFromTeiString(string teiString, List<string> requiredTeis)
        {
            List<string> teis;
            bool pnrSpecified;
            string pnoString;
            bool expectedTagDetailsRead;

            EltemexUtilShared.extractTEIs(teiString, requiredTeis, out teis, out pnrSpecified, out pnoString, out expectedTagDetailsRead);

            for (int i = 0; i < teis.Count; i++)
            {
                try
                {
                    // An entry shorter than four characters makes Substring throw. The empty catch
                    // skips that entry and moves on to the next one.
                    string tei = teis[i].Substring(0, 4).ToUpper();
                    if (tei.Equals("SER ") || tei.Equals("UCN ") || tei.Equals("SEQ "))
                    {
                        tagOffEditText.Text = teis[i].Substring(4).ToUpper();
                        return true;
                    }
                }
                catch(Exception e)
                {
                }
            }

            return false;
        }

        /// <summary>
        /// Parses a scanned TEI string into the form controls. It returns true when the entry still
        /// needs attention: a part number was given, or a date could not be fully filled. Through
        /// autoRfidScan it reports whether the caller should start an RFID search.
        /// </summary>
        private bool setControlsFromTeiString(bool isScanButtonPressed, string teiString, List<string> requiredTeis, out bool autoRfidScan)
        {
            // Values from an earlier scan are cleared first, so a field missing from this scan
            // cannot keep an old value.
            ainFrom2DBarcode = string.Empty;
            AinEntered = string.Empty;
            PartSerialEntered = string.Empty;
            Bid = string.Empty;

            List<string> teis;
            bool pnrSpecified;
            string pnoString;
            bool expectedTagDetailsRead;

            EltemexUtilShared.extractTEIs(teiString, requiredTeis, out teis, out pnrSpecified, out pnoString, out expectedTagDetailsRead);

            bool incomplete = false;

            bool pnoRead = false;
            bool ucnRead = false;
            bool dmfRead = false;
            bool expRead = false;

            string tidValue = string.Empty;
            string splValue = string.Empty;

            if (teis.Count == 1) //If the user scans only the barcode, move the focus to the part spinner
            {
                if (pnoSpinner.Visibility == ViewStates.Visible)
                {
                    pnoSpinner.RequestFocus();
                }
            }

            if (teis.Count > 0)
            {
                // A scan-button read of a supplier-tagged part, outside emsecure mode, resets the
                // serial, all dates, the date spinners and the part selection before the new
                // values are applied. SetSelection(0) runs after the supplier-tag check, so that
                // check still sees the old part.
                if (!AppManager.Instance.Settings.SelectedEltemexEmsecure && isScanButtonPressed && isSelectedPartSupplierTagged())
                {
                    serEditText.Text = String.Empty;
                    serFrom2DBarcode = string.Empty;

                    dtDmf = dtBlankDate;
                    dtExp = dtBlankDate;
                    isLimitEntered = false;
                    dtLimit = dtBlankDate;

                    isDmfEntered = false;
                    isExpEntered = false;
                    calendarDmfEntered = false;
                    calendarExpEntered = false;

                    daySpinner.SetSelection(0);
                    monthSpinner.SetSelection(0);
                    yearSpinner.SetSelection(0);
                    pnoSpinner.SetSelection(0);

                    // Both dates were just set to the blank date, so the displayed picker date and
                    // the entered-date text become blank as well.
                    if (displayedDateType.Equals(DisplayedDateType.DMF))
                        dtpDateEntry = dtDmf;
                    else if (displayedDateType.Equals(DisplayedDateType.EXP))
                        dtpDateEntry = dtExp;

                    selectedDateEntry = dtpDateEntry;
                    this.calSelectedDateEditText.Text = selectedDateEntry.ToString("d", myDTFI);

                    enteredDateEditText.Text = string.Empty;
                }


                // The search starts at index 1 to skip the instruction entry. It compares each
                // uppercased IdKey with pnoString as extracted.
                if (!AppManager.Instance.Settings.SelectedEltemexEmsecure && !string.IsNullOrEmpty(pnoString))
                {
                    bool partFound = false;
                    for (int i = 1; i < partsList.Count; i++)
                    {
                        if (partsList[i].IdKey.ToUpper().Equals(pnoString))
                        {
                            pnoSpinner.SetSelection(i);
                            partFound = true;
                            pno = pnoString;
                            break;
                        }
                    }

                    if (!partFound)
                    {
                        // When other part numbers are allowed and this is not a sub-component, the
                        // last spinner entry is selected. isSelectedPartSupplierTagged treats that
                        // last position as the other part. The alert is shown either way.
                        if (AppManager.Instance.DataProvider.CompanyConfig.AllowOtherPno && !isSubComponent)
                        {
                            pnoSpinner.SetSelection(partsList.Count - 1);
                        }
                        EmCheckApplication.DisplayAlertMsg(this, "This part is not approved for this location on the aircraft. Please check before moving on.");
                    }
                    else
                    {
                        // teiDates is rebuilt only when the part is found. The raw TEI string is
                        // split on '*' and '/', and each item whose first three characters are a
                        // limit TEI of this part is stored under that code. Its value is the text
                        // from index 4 with NULs removed and uppercased. Dictionary.Add throws if
                        // the same code appears twice.
                        teiDates = new Dictionary<string, string>();
                        teiDates.Clear();
                        List<string> partLimitTeis = EltemexUtilShared.getPartLimitTeiList(eltemexType, eltemexSubType, pnoString);
                        if (partLimitTeis.Count > 0)
                        {
                            char[] splitChars = { '*', '/' };
                            string[] teiStrings = teiString.Split(splitChars);

                            foreach (String teiItem in teiStrings)
                            {
                                if (teiItem.Length > 3 && partLimitTeis.Contains(teiItem.Substring(0, 3)))
                                {
                                    teiDates.Add(teiItem.Substring(0, 3), teiItem.Replace("\0", "").Substring(4).ToUpper());
                                }
                            }
                        }
                    }
                    // A part number was given, so the result is marked incomplete whether or not
                    // the part was found.
                    incomplete = true;
                }

                for (int i = 0; i < teis.Count; i++)
                {
                    try
                    {
                        // The prefix is uppercased before the comparison, so lowercase field codes
                        // are accepted too. An entry shorter than four characters throws and is
                        // swallowed by the catch below.
                        string tei = teis[i].ToUpper().Substring(0, 4);
                        if (tei.Equals("SER ") || tei.Equals("SEQ "))
                        {
                            serFrom2DBarcode = teis[i].Substring(4).ToUpper();
                            PartSerialEntered = serFrom2DBarcode;
                            // A serial number goes into the serial field only when AIN is
                            // disabled. When AIN is enabled, that field shows the AIN instead.
                            if (!AppManager.Instance.Settings.SelectedEltemexAinEnabled)
                            {
                                serEditText.Text = serFrom2DBarcode;
                            }
                        }
                        else if (tei.Equals("UCN "))
                        {
                            // The tag id field is cleared here, and the UCN value is held in
                            // tidValue until the tag-id block below decides whether to show it.
                            tidEditText.Text = string.Empty;

                            tidValue = teis[i].Substring(4).ToUpper();
                            ucnRead = true;
                        }
                        else if (tei.Equals("SPL ") && AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode)
                        {
                            // SPL is kept only when tag ids contain the cage code, because it
                            // becomes the prefix of the tag id further down.
                            splValue = teis[i].Substring(4).ToUpper();
                        }
                        else if (tei.Equals("AIN "))
                        {
                            ainFrom2DBarcode = teis[i].Substring(4).ToUpper();
                            AinEntered = ainFrom2DBarcode;
                            if (AppManager.Instance.Settings.SelectedEltemexAinEnabled)
                            {
                                serEditText.Text = ainFrom2DBarcode;
                            }
                        }
                        else if (tei.Equals("DMF ") && !AppManager.Instance.Settings.SelectedEltemexEmsecure)
                        {
                            // populateDateControls is placed before "|| incomplete" so that it
                            // always runs. Once incomplete is true it stays true.
                            incomplete = populateDateControls(DisplayedDateType.DMF, AppManager.Instance.Settings.SelectedEltemexDateEntryType, teis[i].Substring(4).Replace("\0", "").TrimEnd(), ref dtDmf) || incomplete;
                            calendarDmfEntered = true;
                            isDmfEntered = true;
                            dmfRead = true;
                        }
                        else if (tei.Equals("EXP ") && AppManager.Instance.Settings.SelectedEltemexAllowExpEntry && !AppManager.Instance.Settings.SelectedEltemexEmsecure)
                        {
                            incomplete = populateDateControls(DisplayedDateType.EXP, AppManager.Instance.Settings.SelectedEltemexDateEntryType, teis[i].Substring(4).Replace("\0", "").TrimEnd(), ref dtExp) || incomplete;
                            calendarExpEntered = true;
                            isExpEntered = true;
                            expRead = true;
                        }
                        else if (tei.Equals("BID "))
                        {
                            Bid = teis[i].Substring(4).Replace("\0", "").TrimEnd().ToUpper();
                        }
                    }
                    catch
                    {
                    }
                }

                // The limit date is filled from teiDates only when no dates and exactly one limit
                // are configured and the tag read earlier carries exactly one limit. The limit's
                // TEI code selects the value.
                if (datesCount == 0 &&
                    limitCount == 1 &&
                    EmCheckApplication.ReadTag != null &&
                    EmCheckApplication.ReadTag.Limits != null &&
                    EmCheckApplication.ReadTag.Limits.Count == 1)
                {
                    PartLimitDetail partLimitDetail = EltemexUtilShared.getPartLimitDetail(eltemexType, eltemexSubType, pno, currentLimitId);
                    if (partLimitDetail != null)
                    {
                        string tei = partLimitDetail.Tei;
                        if (tei.Length > 0)
                        {
                            string limitDateRead = string.Empty;
                            if (teiDates.TryGetValue(tei, out limitDateRead))
                            {
                                displayedDateType = DisplayedDateType.LIMIT;
                                populateDateControls(DisplayedDateType.LIMIT, partLimitDetail.DateFormat, limitDateRead, ref dtLimit);
                                isLimitEntered = true;
                            }
                        }
                    }
                }

                if (AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode)
                {
                    // Example: SPL "K1" and UCN "55" give the tag id "K155".
                    tidValue = splValue + tidValue;
                }

                if (isScanButtonPressed || AppManager.Instance.Settings.SelectedEltemexEmsecure || isSelectedPartSupplierTagged())
                {
                    // The UCN goes into the tag field only on a scan-button read. For a
                    // supplier-tagged part without a UCN the serial number is used instead. In
                    // every other case the field is left empty.
                    if (ucnRead && isScanButtonPressed)
                    {
                        tidEditText.Text = string.IsNullOrEmpty(tidValue) ? tidValue : tidValue.ToUpper();
                    }
                    else if (!ucnRead && isSelectedPartSupplierTagged())
                    {
                        tidEditText.Text = serFrom2DBarcode;
                    }
                    else
                    {
                        tidEditText.Text = String.Empty;
                    }
                }
                else
                {
                    tidEditText.Text = String.Empty;
                }
                // Only a read that did not come from the scan button and that produced a tag id
                // asks the caller for an automatic RFID search.
                if (!isScanButtonPressed && !string.IsNullOrEmpty(tidEditText.Text))
                {
                    autoRfidScan = true;
                }
                else
                {
                    autoRfidScan = false;
                }
            }
            else
            {
                // A scan that yields no TEIs at all also asks for an RFID search.
                autoRfidScan = true;
            }

            if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry && AppManager.Instance.Settings.SelectedEltemexAllowExpEntry)
            {
                // When both date types are allowed and only one of them was read, the date display
                // switches to that type, so the value just scanned is the one the user sees.
                if (expRead && !dmfRead && displayedDateType.Equals(DisplayedDateType.DMF))
                {
                    displayedDateType = DisplayedDateType.EXP;
                    displayDate(DisplayedDateType.EXP, AppManager.Instance.Settings.SelectedEltemexDateEntryType, "EXP", !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional);

                    unknownDateCheckBox.Checked = false;
                }
                else if (dmfRead && !expRead && displayedDateType.Equals(DisplayedDateType.EXP))
                {
                    displayedDateType = DisplayedDateType.DMF;
                    displayDate(DisplayedDateType.DMF, AppManager.Instance.Settings.SelectedEltemexDateEntryType, "DMF", !AppManager.Instance.Settings.SelectedEltemexDateEntryOptional);

                    unknownDateCheckBox.Checked = false;
                }
            }
            tidEditText.RequestFocus();
            return incomplete;
        }

        /// <summary>
        /// Returns false for position 0, which is the instruction entry, and for the last position
        /// when other part numbers are allowed. For any other position it asks whether the part is
        /// supplier RFID tagged, passing the current DMF date.
        /// </summary>
        private bool isSelectedPartSupplierTagged()
        {
            if (pnoSpinner.SelectedItemPosition > 0)
            {
                if (!AppManager.Instance.DataProvider.CompanyConfig.AllowOtherPno || pnoSpinner.SelectedItemPosition < (pnoSpinner.Count - 1))
                {
                    return EltemexUtilShared.isSupplierRfidTagged(eltemexType, eltemexSubType, partsList[pnoSpinner.SelectedItemPosition].IdKey, dtDmf);
                }
            }

            return false;
        }

        /// <summary>
        /// The trigger button label shows whether the trigger starts an RFID read or a barcode
        /// scan.
        /// </summary>
        private void configureTriggerButton()
        {
            if (rfidMode)
            {
                bTriggerMode.Text = Resources.GetText(Resource.String.RfidMode);
            }
            else
            {
                bTriggerMode.Text = Resources.GetText(Resource.String.BarcodeScanMode);
            }
        }

        /// <summary>
        /// Decides whether a read EPC is kept. It is trimmed and uppercased, a repeat is ignored,
        /// and an EPC whose tag data cannot be extracted is dropped. A tag is kept only if its
        /// serial number matches the tag field in use, and it is stored as "cage|type|serial", for
        /// example "C1|T1|S1".
        /// </summary>
        private void storeValidRfids(string epcID)
        {
            if (epcID == null)
            {
                return;
            }

            epcID = epcID.Trim().ToUpper();

            if (scannedEpcsAndTagids.ContainsKey(epcID))
            {
                return;
            }

            String cageCode = string.Empty;
            String serialNum = string.Empty;
            String epcEltemexType = string.Empty;
            try
            {
                if (!RfidUtils.extractTagData(epcID, AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode, out cageCode, out epcEltemexType, out serialNum))
                {
                    return;
                }
            }
            catch (Exception e)
            {
                // Any exception from the tag decoder makes the EPC count as unreadable, and it is
                // dropped.
                return;
            }

            string tid = string.Empty;
            // Once tag-off has been processed, reads are checked against the tag-on field. Before
            // that, they are checked against the tag-off field.
            if (tagOffLostFocusProcessed)
            {
                tid = tidEditText.Text.Trim();
            }
            else
            {
                tid = tagOffEditText.Text.Trim();
            }

            // && binds tighter than ||. A missing serial number always rejects the tag. An empty
            // tag field accepts any serial number, and a filled tag field accepts only an exact
            // match.
            if (string.IsNullOrEmpty(serialNum) || !(string.IsNullOrEmpty(tid)) && !tid.Equals(serialNum))
            {
                return;
            }

            scannedEpcsAndTagids.Add(epcID, cageCode + "|" + epcEltemexType + "|" + serialNum);

            // For the reader driven through the NUR API, the current nurTag is also recorded under
            // the EPC, but only on the first read of that EPC.
            if("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if(!nurTags.ContainsKey(epcID))
                {
                    nurTags.Add(epcID, nurTag);
                }
            }


            // The flag latches: once any accepted tag carries the company's cage code, it stays
            // true.
            if (!matchingCageTagRead && AppManager.Instance.DataProvider.CompanyConfig.CompanyCageCode.Equals(cageCode))
            {
                matchingCageTagRead = true;
            }
        }

        /// <summary>
        /// Handles tag-on barcode text from the camera or a trigger. Blank text is ignored. The raw
        /// text goes into the tag field, and if it contains any known field code, the old serial,
        /// AIN and BID values are cleared before parsing.
        /// </summary>
        public void processTidBarcodeScan(string scanString, bool viaTriggerPress)
        {
            if (scanString.Trim().Length == 0)
            {
                return;
            }
            tidEditText.Text = scanString;

            if (scanString.IndexOf("EXP ") > -1 ||
                scanString.IndexOf("SER ") > -1 ||
                scanString.IndexOf("SEQ ") > -1 ||
                scanString.IndexOf("UCN ") > -1 ||
                scanString.IndexOf("MFR ") > -1 ||
                scanString.IndexOf("PNR ") > -1 ||
                scanString.IndexOf("PNO ") > -1 ||
                scanString.IndexOf("DMF ") > -1 ||
                scanString.IndexOf("AIN ") > -1 ||
                scanString.IndexOf("BID ") > -1)
            {
                serEditText.Text = String.Empty;
                serFrom2DBarcode = string.Empty;
                ainFrom2DBarcode = string.Empty;

                AinEntered = string.Empty;
                PartSerialEntered = string.Empty;
                Bid = string.Empty;
            }

            bool autoRfidScan;

            // isScanButtonPressed is false here, so setControlsFromTeiString asks for an RFID
            // search whenever it leaves a tag id in the field. The return value is not used.
            bool isScanButtonPressed = false;
            string teiString = scanString;
            List<string> requiredTeis = new List<string>();
            requiredTeis.Add("EXP");
            requiredTeis.Add("SER");
            requiredTeis.Add("SEQ");
            requiredTeis.Add("UCN");
            requiredTeis.Add("MFR");
            requiredTeis.Add("PNR");
            requiredTeis.Add("PNO");
            requiredTeis.Add("DMF");
            requiredTeis.Add("AIN");
            requiredTeis.Add("BID");

            setControlsFromTeiString(isScanButtonPressed, teiString, requiredTeis, out autoRfidScan);

            // The RFID search starts only with a connected reader, RFID mode on and a
            // trigger-press origin. Camera results pass false, so they never start a search.
            if (EmCheckApplication.IsConnected() && rfidMode && autoRfidScan && viaTriggerPress)
            {
                performScan();
            }
        }

        /// <summary>
        /// Records which tag field has focus and hides the keyboard for it. Nothing is scanned
        /// unless one of the two tag fields is focused, because startBarcodeScanner needs the focus
        /// flags to route its result.
        /// </summary>
        private void performBarcodeScan()
        {
            tagOnHasFocus = false;
            tagOffHasFocus = false;
            if (tidEditText.IsFocused)
            {
                tagOnHasFocus = true;
                ((InputMethodManager)GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(tidEditText.WindowToken, 0);
            }
            else if (tagOffEditText.IsFocused)
            {
                tagOffHasFocus = true;
                ((InputMethodManager)GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(tagOffEditText.WindowToken, 0);
            }
            else
            {
                return;
            }

            // Below Android M, permissions are granted at install time, so no runtime check is
            // needed.
            if (Android.OS.Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                startBarcodeScanner();
            }
            else
            {
                if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) == Permission.Granted)
                {
                    startBarcodeScanner();
                }
                else
                {
                    const string permission = Android.Manifest.Permission.Camera;
                    string[] permissions = new string[] { permission };

                    // When Android advises explaining the request, a dialog is shown first and the
                    // request is made from its OK button. Request code 123 is the value that
                    // OnRequestPermissionsResult matches.
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(this, permission))
                    {
                        var requiredPermissionAlert = new AlertDialog.Builder(this);
                        requiredPermissionAlert.SetMessage("Camera permission is needed in order to start the scanner.");
                        requiredPermissionAlert.SetTitle("Camera permission");
                        requiredPermissionAlert.SetPositiveButton("OK", (senderAlert, args) =>
                        {
                            ActivityCompat.RequestPermissions(this, permissions, 123);
                        });
                        requiredPermissionAlert.Show();
                    }
                    else
                    {
                        ActivityCompat.RequestPermissions(this, permissions, 123);
                    }
                }

            }
        }

        /// <summary>
        /// Answers only request code 123. On a grant it starts the scanner on the UI thread. On a
        /// denial or an empty result it shows an alert.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == 123)
            {
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    this.RunOnUiThread(() => { startBarcodeScanner(); });
                    return;
                }
                else
                {
                    EmCheckApplication.DisplayAlertMsg(this, "Camera permission denied");
                }

            }
        }

        /// <summary>
        /// Creates a camera scanner, sets up the decoder and awaits one scan, then disposes the
        /// scanner before handling the result. As an async void method it returns to its caller at
        /// the await, and exceptions it raises do not reach that caller.
        /// </summary>
        private async void startBarcodeScanner()
        {
            barcodeScanner = new MWBarcodeScanner.Scanner(this);

            EmCheckApplication.customDecoderInit(this);

            ScannerResult result = await barcodeScanner.Scan();
            barcodeScanner.Dispose();
            barcodeScanner = null;

            if (result == null || string.IsNullOrEmpty(result.code))
            {
                return;
            }

            // The flags set in performBarcodeScan decide where the code goes. The tag-on path goes
            // through full TEI parsing with viaTriggerPress false.
            if (tagOnHasFocus)
            {
                tidEditText.Text = result.code.ToUpper();
                processTidBarcodeScan(result.code, false);
            }
            else if (tagOffHasFocus)
            {
                tagOffEditText.Text = result.code;
                // In the tag-off field, a code that holds an SER or UCN value is replaced by that
                // value alone. Otherwise the raw code stays.
                string serOrUcnVal = EltemexUtilShared.ExtractSerOrUcnValue(tagOffEditText.Text.Trim());
                if (!string.IsNullOrEmpty(serOrUcnVal))
                {
                    tagOffEditText.Text = serOrUcnVal;
                }
            }
        }

        /// <summary>
        /// Sets the power range for the selected reader type, picks a starting power level and
        /// starts a tag search. The search may run on a worker thread, and progress is shown while
        /// it runs.
        /// </summary>
        private void performScan()
        {
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    // One-time setup that sets antenna 1 to session S0. If it throws, initialised
                    // stays false and the setup is tried again on the next scan.
                    if (!initialised)
                    {
                        minPower = EmCheckApplication.SLEDMinPowerLevel;
                        maxPower = EmCheckApplication.SLEDMaxPowerLevel;
                        this.scannedEpcsAndTagids.Clear();

                        Antennas.SingulationControl s1_singulationControl = EmCheckApplication.mConnectedReader.Config.Antennas.GetSingulationControl(1);
                        s1_singulationControl.Session = SESSION.SessionS0;
                        EmCheckApplication.mConnectedReader.Config.Antennas.SetSingulationControl(1, s1_singulationControl);
                        s1_singulationControl.Dispose();

                        initialised = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                minPower = 10;
                maxPower = 29;
                scannedEpcsAndTagids.Clear();
            }

            ShowProgress(true, "Searching for tags...");

            // When the active tag field is empty, the tag is unknown, so the search starts part
            // way up the power range. For example, min 10, max 29 and 50 percent give 10 +
            // 19*50/100 = 19 with integer division. When a tag id is known, the search starts at
            // maximum power.
            if ((tagOffLostFocusProcessed && string.IsNullOrEmpty(tidEditText.Text.Trim())) ||
            (!tagOffLostFocusProcessed && string.IsNullOrEmpty(tagOffEditText.Text.Trim())))
            {
                if (AppManager.Instance.Settings.SelectedEltemexUseFilterOnProximateScan)
                {
                    int eltemexTypeInt = int.Parse(eltemexType);
                    // With the proximate-scan filter on, the type is parsed as an int (int.Parse
                    // throws on non-numeric text) and converted to a six-character binary filter
                    // string.
                    eltemexTypeFilter = RfidUtils.intToBinaryString(eltemexTypeInt, 6);
                }

                int minPowerInt = minPower;
                try
                {
                    minPowerInt = minPower + (maxPower - minPower) * AppManager.Instance.Settings.InitReaderPowerPercent / 100;
                    mCurrentPowerLevel = minPowerInt;
                }
                catch (Exception)
                {
                    // If the calculation throws, the search falls back to minimum power.
                    mCurrentPowerLevel = minPower;
                }
            }
            else
            {
                mCurrentPowerLevel = maxPower;
            }

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // This reader type searches on a new thread so the UI thread stays free. The
                // branch below calls scanForRfidTags on the calling thread.
                new Thread(new ThreadStart(() =>
                {
                    scanForRfidTags();
                })).Start();
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                scanForRfidTags();
            }

            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if(EmCheckApplication.mNurApi != null && EmCheckApplication.IsConnected())
                {
                    // Old results are cleared. A single-tag scan runs when the tag is unknown, and
                    // a full search runs when a tag id is known, both on new threads.
                    scannedEpcsAndTagids.Clear();
                    nurTags.Clear();
                    if ((tagOffLostFocusProcessed && string.IsNullOrEmpty(tidEditText.Text.Trim())) ||
                    (!tagOffLostFocusProcessed && string.IsNullOrEmpty(tagOffEditText.Text.Trim())))
                    {
                        new Thread(new ThreadStart(ScanSingleTag)).Start();
                    }
                    else
                    {
                        new Thread(new ThreadStart(() =>
                        {
                            scanForRfidTags();
                        })).Start();
                    }
                }
                else
                {
                    // With no reader available nothing is started, so the progress indicator is
                    // hidden here instead of by a scan.
                    ShowProgress(false, "");
                }
            }
        }

        /// <summary>
        /// Clears this tag location; the tag itself is removed only when the calling form is CC.
        /// clearTagLocation fills the request body by ref, the body is sent through
        /// processScanFormUpdates, and then the reader is released and the screen closed.
        /// </summary>
        private void performClear()
        {
            Dictionary<String, List<String>> eltemexRequestBody = new Dictionary<string, List<string>>();
            bool removeTag = callingForm.Equals(CallingForm.CC);
            EltemexUtilShared.clearTagLocation(pld, eltemexType, eltemexSubType, pldSequence, expectedTag, removeTag, ref eltemexRequestBody);

            this.processScanFormUpdates(eltemexRequestBody);

            releaseReaderAndClose();
        }
        #endregion
    }
}
