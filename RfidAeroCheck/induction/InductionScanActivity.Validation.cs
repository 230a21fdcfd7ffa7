/*
 * Decides whether the values on the induction scan form may be accepted. It runs a fixed sequence
 * of checks and returns false at the first one that fails: duplicate and already-recorded
 * part/serial, scanned tag versus typed Tag On, Tag Off, part selection, Tag On, partly filled
 * dates, serial and aircraft serial rules, moving a tag or part from another position,
 * post-replacement messages, date parsing, expiry and life, limits, subcomponents, and finally the
 * serial confirmation. In Prev mode every failing check returns false silently; otherwise the user
 * sees an alert or a Yes/No prompt that is awaited before the result is known. Along the way it
 * writes fields of the partial class that outlast the call, such as epc, isTagMatch,
 * swapConfirmed, swapPerformed, the expected-location fields, pno, and the parsed dates with their
 * entered flags.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android.induction;
using Plugin.CurrentActivity;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace com.solradex.emcheck.android.induction
{
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Returns true only when every check below passes. The checks run in order and the first
        /// failure ends the method, so a user sees at most one message per call. Because the
        /// dialogs are awaited, the caller gets the result only after the user has answered any
        /// prompt.
        /// </summary>
        private async Task<bool> validateEntries()
        {
            // A duplicate scan fails immediately, without any message or focus change.
            if (duplicateScanned)
            {
                return false;
            }

            // When action is Prev, each failing check below returns false before it shows a dialog
            // or moves focus. A failing entry therefore blocks the Prev action without telling the
            // user.
            bool isPrevAction = false;
            if (action.Equals(ActionMode.Prev))
            {
                isPrevAction = true;
            }

            String selectedPno = string.Empty;
            string position = string.Empty;
            // selectedPno is only filled when the part spinner is visible. With a single part,
            // index 0 is used whatever the spinner position. With the spinner hidden, selectedPno
            // stays empty and the part-related checks below are skipped.
            if (pnoSpinner.Visibility == ViewStates.Visible)
            {
                if (partsList.Count > 1)
                {
                    selectedPno = partsList[pnoSpinner.SelectedItemPosition].IdKey;
                }
                else
                {
                    selectedPno = partsList[0].IdKey;
                }
            }

            // The already-recorded check runs only for the Induction and LRU forms. It needs a
            // real part (not empty, "---" or "-100") and a non-blank serial.
            // isPartSerialAlreadyScanned fills position by ref, and that value is reported in the
            // message.
            if (pnoSpinner.Visibility == ViewStates.Visible && !string.IsNullOrEmpty(selectedPno)
                && !selectedPno.Equals("---") && !selectedPno.Equals("-100")
                && serEditText.Text != null && serEditText.Text.Trim().Length > 0
                && (callingForm.Equals(CallingForm.Induction) || callingForm.Equals(CallingForm.LRU))
                && EltemexUtilShared.isPartSerialAlreadyScanned(selectedPno, serEditText.Text.Trim(), pld, eltemexType, eltemexSubType, pldSequence, ref position))
            {
                if (isPrevAction)
                {
                    return false;
                }

                // For example, part P1 with serial S1 recorded at position 3 gives "Part/Serial
                // P1/S1 already recorded in position 3".
                string msg = string.Format("Part/Serial {0}/{1} already recorded in position {2}", selectedPno, serEditText.Text.Trim(), position);
                await EmCheckApplication.DisplayAlertMsgUI(this, msg);
                restoreFocusedField();
                return false;
            }

            // Subcomponents have no tag, so every tag check in this block is skipped for them.
            if (!isSubComponent)
            {
                string tagIdLocal = string.Empty;
                string partNoLocal = string.Empty;
                string cageCodeLocal = string.Empty;

                // isTagMatch is cleared on each call. Within this method it is set back to true
                // only when a tag found in another position is moved.
                isTagMatch = false;
                // extractTagData takes the last scanned EPC and the company's cage-code flag and
                // returns three values through out parameters. Only the tag id is used here.
                RfidUtils.extractTagData(epc, AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode,
                    out cageCodeLocal, out partNoLocal, out tagIdLocal);

                // The tag id taken from the scanned EPC is compared with the typed Tag On,
                // ignoring case and surrounding spaces. The check is skipped when nothing has been
                // scanned.
                if (!string.IsNullOrEmpty(epc) && !tagIdLocal.ToUpper().Equals(tidEditText.Text.Trim().ToUpper()))
                {
                    if (isPrevAction)
                    {
                        return false;
                    }

                    ViewResult res = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                        "Scanned Tag does not match Tag ID. Do you want to rescan?", null, MsgBoxButtons.YesNo, MsgBoxIcon.Question);
                    // Yes keeps the scanned EPC so the user can rescan. No clears epc and
                    // tidMatchingScannedEpc, so validation continues with only the typed Tag On.
                    if (res == ViewResult.Yes)
                    {
                        restoreFocusedField();
                        return false;
                    }
                    epc = String.Empty;
                    tidMatchingScannedEpc = String.Empty;
                }

                // Once epc is empty, a non-blank Tag On fails whenever cage-code matching is on.
                // This includes the case where the user just answered No to the rescan prompt
                // above, so with this setting a mismatch can never be accepted.
                if (AppManager.Instance.Settings.SelectedEltemexUseCageCodeOnScan && string.IsNullOrEmpty(this.epc) && !string.IsNullOrEmpty(this.tidEditText.Text.Trim()))
                {
                    if (isPrevAction)
                    {
                        return false;
                    }

                    await EmCheckApplication.DisplayAlertMsgUI(this,
                    "Tag must be scanned as Cage Code matching is enabled.");
                    restoreFocusedField();
                    return false;
                }

                //We Allow clearing the Tag Off
                if (tagOffEditText.Visibility == ViewStates.Visible && !String.IsNullOrEmpty(tagOffEditText.Text.Trim())
                    && tagOffEditText.Text.Trim().Length > 30)
                {
                    // The Tag Off limit applies to the trimmed text: 30 characters pass and 31
                    // fail. An empty Tag Off skips this check.
                    if (isPrevAction)
                    {
                        return false;
                    }

                    await EmCheckApplication.DisplayAlertMsgUI(this,
                        "Tag Off cannot exceed 30 characters in length");
                    restoreFocusedField();
                    return false;
                }

                if (tagOffEditText.Visibility == ViewStates.Visible && !String.IsNullOrEmpty(tagOffEditText.Text.Trim())
                    && tagOffEditText.Text.Trim().ToUpper().Equals(tidEditText.Text.Trim().ToUpper()))
                {
                    // When Tag On equals Tag Off (ignoring case), Yes continues. No clears Tag On
                    // and focuses it, so a new tag can be entered.
                    if (isPrevAction)
                    {
                        return false;
                    }

                    ViewResult res = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                        "Tag on is the same as tag off. Is this correct?", null, MsgBoxButtons.YesNo, MsgBoxIcon.Question);
                    if (res == ViewResult.No)
                    {
                        tidEditText.Text = string.Empty;
                        tidEditText.RequestFocus();
                        return false;
                    }
                }
            }

            //Part No must be selected
            if (pnoSpinner.Visibility == ViewStates.Visible
                && (string.IsNullOrEmpty(selectedPno) || selectedPno.Equals("---") || selectedPno.Equals("-100")))
            {
                // A visible spinner must hold a real part. The placeholder values "---" and "-100"
                // count as no selection, the same as in the duplicate check above.
                if (isPrevAction)
                {
                    return false;
                }

                await EmCheckApplication.DisplayAlertMsgUI(this, "Please select Part No.");
                restoreFocusedField();
                return false;
            }

            if (!isSubComponent)
            {
                // The Tag On branches are tried in this order: blank while the
                // scan-and-manual-check setting is on and the checkbox is unticked; blank while
                // the setting is off; then longer than 30 characters. A blank Tag On with the
                // setting on and the box ticked passes, because its length is 0.
                if ((tidEditText.Text == null || "".Equals(tidEditText.Text.Trim())) &&
                    (AppManager.Instance.Settings.SelectedEltemexScanAndManualCheck && !scanItemManuallyCheckBox.Checked))
                {
                    if (isPrevAction)
                    {
                        return false;
                    }

                    await EmCheckApplication.DisplayAlertMsgUI(this,
                        "Please enter Tag On or mark as Manually Checked.");
                    restoreFocusedField();
                    return false;
                }
                else if ((tidEditText.Text == null || "".Equals(tidEditText.Text.Trim())) &&
                    !AppManager.Instance.Settings.SelectedEltemexScanAndManualCheck)
                {
                    if (isPrevAction)
                    {
                        return false;
                    }

                    await EmCheckApplication.DisplayAlertMsgUI(this,
                        "Please enter Tag On.");
                    restoreFocusedField();
                    return false;
                }
                //Tag #  cannot be >30 length
                else if (tidEditText.Text.Trim().Length > 30)
                {
                    if (isPrevAction)
                    {
                        return false;
                    }

                    await EmCheckApplication.DisplayAlertMsgUI(this,
                        "Tag On length must not be longer than 30 characters.");
                    restoreFocusedField();
                    return false;
                }
            }

            //MFG and EXP Date Optional
            if (AppManager.Instance.Settings.SelectedEltemexDateEntryOptional
                && ("F".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType)
                || "L".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType)
                || "S".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType))
                && ((monthSpinner.SelectedItemPosition > 0 && yearSpinner.SelectedItemPosition == 0)
                || (monthSpinner.SelectedItemPosition == 0 && yearSpinner.SelectedItemPosition > 0)
                || ("S".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType)
                && (((monthSpinner.SelectedItemPosition > 0 || yearSpinner.SelectedItemPosition > 0) && daySpinner.SelectedItemPosition == 0)
                || ((monthSpinner.SelectedItemPosition == 0 || yearSpinner.SelectedItemPosition == 0) && daySpinner.SelectedItemPosition > 0)
                ))))
            {
                // With optional dates of type F, L or S, a date must be either fully entered or
                // fully blank; spinner position 0 is the blank choice. For example, month 3 with
                // year 0 fails. For type S the day must agree too, so month 3 and year 5 with day
                // 0 also fails.
                if (isPrevAction)
                {
                    return false;
                }

                // The message depends on displayedDateType. Any other value gets no alert but
                // still fails.
                if (displayedDateType.Equals(DisplayedDateType.DMF))
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this,
                        "Please enter or clear Manufacture Date");
                }
                else if (displayedDateType.Equals(DisplayedDateType.EXP))
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this,
                        "Please enter or clear Expiry Date");
                }
                restoreFocusedField();
                return false;
            }

            //Serial Number must be scanned
            if (AppManager.Instance.Settings.SelectedEltemexRequestSerialNo &&
                (serEditText.Text == null || "".Equals(serEditText.Text.Trim())))
            {
                // With serial numbers required, a blank serial fails first. The 30-character limit
                // in the next branch also applies only when this setting is on.
                if (isPrevAction)
                {
                    return false;
                }

                await EmCheckApplication.DisplayAlertMsgUI(this,
                    "Please enter Serial No.");
                restoreFocusedField();
                return false;
            }
            else if (AppManager.Instance.Settings.SelectedEltemexRequestSerialNo && serEditText.Text.Trim().Length > 30)
            //Serial # cannot be >30 length
            {
                if (isPrevAction)
                {
                    return false;
                }

                await EmCheckApplication.DisplayAlertMsgUI(this,
                    "Serial Number length must not be longer than 30 characters.");
                restoreFocusedField();
                return false;
            }

            //Airplane Serial No cannot be >10 length
            if (AppManager.Instance.Settings.SelectedEltemexAinEnabled
                && serEditText.Text.Trim().Length > 10)
            {
                // With AIN enabled, the serial field holds the aircraft serial number. Its
                // 10-character limit is checked before the emptiness check that follows.
                if (isPrevAction)
                {
                    return false;
                }

                await EmCheckApplication.DisplayAlertMsgUI(this,
                    "Aircraft Serial Number length must not be longer than 10 characters.");
                restoreFocusedField();
                return false;
            }

            if (AppManager.Instance.Settings.SelectedEltemexAinEnabled
                && string.IsNullOrEmpty(serEditText.Text.Trim()))
            {
                if (isPrevAction)
                {
                    return false;
                }

                // This check and the next one put focus on the serial field directly instead of
                // calling restoreFocusedField.
                await EmCheckApplication.DisplayAlertMsgUI(this,
                    "Please enter Aircraft Serial Number");
                serEditText.RequestFocus();
                return false;
            }

            //Serial No must be valid for Myplane
            if (AppManager.Instance.Settings.SelectedEltemexValidateAin
                && !string.IsNullOrEmpty(AppManager.Instance.DataProvider.Aircraft.Ain)
                && !serEditText.Text.Trim().ToUpper().Equals(AppManager.Instance.DataProvider.Aircraft.Ain))
            {
                // The trimmed, upper-cased serial is compared with Aircraft.Ain exactly as
                // downloaded, without upper-casing Ain. The check is skipped when no Ain has been
                // downloaded.
                if (isPrevAction)
                {
                    return false;
                }

                await EmCheckApplication.DisplayAlertMsgUI(this,
                    "Aircraft Serial Number does not match downloaded Aircraft data");
                serEditText.RequestFocus();
                return false;
            }

            // The move checks below apply only to tagged, non-subcomponent entries with a
            // non-blank Tag On.
            if (!isSubComponent)
            {
                // Both swap flags are cleared on every call so that a result from an earlier
                // validation does not carry over. They are set again only when a move is accepted
                // further down.
                swapConfirmed = false;
                swapPerformed = false;

                //Tag cannot be moved if different equip type or sub type
                if (tidEditText != null && !string.IsNullOrEmpty(tidEditText.Text.Trim()))
                {
                    // The loop compares TagId alone, whereas the later TryGetValue looks up the
                    // whole EquipmentTag built from type, subtype and tag id. The loop therefore
                    // finds the same tag recorded under another equipment type or subtype.
                    bool tagDifferentEqType = false;
                    // expectedLocationOfInstalledTagOrPart is cleared here and filled below from
                    // the tag's or the part's previous position.
                    expectedLocationOfInstalledTagOrPart = null;

                    EquipmentTag tag = new EquipmentTag(eltemexType, eltemexSubType, tidEditText.Text.Trim());
                    foreach (var item in AppManager.Instance.DataProvider.PositionForTag)
                    {
                        if (item.Key.TagId.Equals(tag.TagId))
                        {
                            if (!item.Key.EqType.Equals(tag.EqType)
                                || !item.Key.EqSubType.Equals(tag.EqSubType))
                            {
                                tagDifferentEqType = true;
                                break;
                            }
                        }
                    }

                    if (tagDifferentEqType)
                    {
                        if (isPrevAction)
                        {
                            return false;
                        }

                        await EmCheckApplication.DisplayAlertMsgUI(this,
                            "You cannot move a tag from a different equipment type/sub-type");
                        restoreFocusedField();
                        return false;
                    }

                    EquipmentPosition oldTagPositionLocal;
                    PartUid partUidLocal;
                    EquipmentPosition oldPartPositionLocal;

                    oldTagPositionLocal = null;
                    partUidLocal = null;
                    oldPartPositionLocal = null;

                    // Writes the pno field from the current spinner position. The limit lookup and
                    // the PartUid key further down read this value. When this block is not
                    // reached, pno keeps whatever it held before.
                    if (partsList != null)
                    {
                        pno = partsList[pnoSpinner.SelectedItemPosition].IdKey;
                    }
                    else
                    {
                        pno = string.Empty;
                    }
                    // currentPosition combines pld, pldSequence parsed as an integer, and the
                    // equipment type and subtype. It is compared with the stored position of the
                    // tag.
                    EquipmentPosition currentPosition = new EquipmentPosition(pld, int.Parse(pldSequence),
                        eltemexType, eltemexSubType);

                    //If tag is moved tell user
                    if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(tag, out oldTagPositionLocal))
                    {
                        // A tag already recorded at this same position is not a move, so no
                        // expected location is set for it.
                        if (!oldTagPositionLocal.Equals(currentPosition))
                        {
                            expectedLocationOfInstalledTagOrPart = oldTagPositionLocal;
                        }
                    }

                    // The part lookup is skipped when the serial is blank, the part is the
                    // company's OtherPno, or AIN is enabled. The key is pno and the upper-cased
                    // serial joined by "|": part ABC with serial s12 gives "ABC|S12". The part
                    // number is not upper-cased.
                    if (!string.IsNullOrEmpty(serEditText.Text.Trim()) && !pno.Equals(AppManager.Instance.DataProvider.CompanyConfig.OtherPno) && !AppManager.Instance.Settings.SelectedEltemexAinEnabled)
                    {
                        partUidLocal = new PartUid(pno + "|" + serEditText.Text.Trim().ToUpper());
                        oldPartPositionLocal = null;
                        AppManager.Instance.DataProvider.PositionForPart.TryGetValue(partUidLocal, out oldPartPositionLocal);

                        // When the part was last recorded where the tag was, only the tag's move
                        // is handled here.
                        if (oldPartPositionLocal != null && oldPartPositionLocal.Equals(oldTagPositionLocal))
                        {
                            //ignore position based on tag scanned - issues are raised later.
                            oldPartPositionLocal = null;
                        }

                        //collect the old position if the part is scanned
                        if (oldPartPositionLocal != null)
                        {
                            // The tag's old position takes precedence. A part position that
                            // differs from it is kept separately in
                            // expectedLocationOfInstalledPartNotTag.
                            if (expectedLocationOfInstalledTagOrPart == null)
                            {
                                expectedLocationOfInstalledTagOrPart = oldPartPositionLocal;
                            }
                            else
                            {
                                expectedLocationOfInstalledPartNotTag = oldPartPositionLocal;
                            }
                        }
                    }

                    if (expectedLocationOfInstalledTagOrPart != null)
                    {
                        // At the same pld, a move is refused when the sequence is the same. On the
                        // Induction form it is refused at any sequence. On other forms, the same
                        // pld with a different sequence matches neither branch, so it passes
                        // without a swap.
                        if (expectedLocationOfInstalledTagOrPart.Pld.Equals(pld) &&
                            (expectedLocationOfInstalledTagOrPart.PldSequence == int.Parse(pldSequence) ||
                            callingForm.Equals(CallingForm.Induction)))
                        {
                            if (isPrevAction)
                            {
                                return false;
                            }

                            await EmCheckApplication.DisplayAlertMsgUI(this,
                                "You cannot move items of the same equipment type/sub-type within the same location");
                            restoreFocusedField();
                            return false;
                        }
                        else if (!expectedLocationOfInstalledTagOrPart.Pld.Equals(pld))
                        {
                            // A different pld needs the user's confirmation on forms other than
                            // Induction. On Induction the move is accepted without a prompt, and
                            // only swapPerformed is set.
                            if (!callingForm.Equals(CallingForm.Induction))
                            {
                                String itemKind = string.Empty;
                                String itemValue = string.Empty;

                                // The prompt names the tag when the expected location came from
                                // the tag, and names the part/serial otherwise.
                                if (expectedLocationOfInstalledTagOrPart.Equals(oldTagPositionLocal))
                                {
                                    itemKind = "tag";
                                    itemValue = tidEditText.Text;
                                }
                                else
                                {
                                    itemKind = "part/serial";
                                    itemValue = pno + "/" + serEditText.Text;
                                }

                                String confirmMessageAppend = string.Empty;
                                // When both the tag and the part were found elsewhere (and not at
                                // the same place), the prompt also warns that the part will be
                                // removed from its own old position.
                                if (oldPartPositionLocal != null && oldTagPositionLocal != null)
                                {
                                    confirmMessageAppend = string.Format(" Expected part/serial {0}/{1} will be removed from position {2}.", pno, serEditText.Text, oldPartPositionLocal.Pld);
                                }

                                // The Prev check comes after the message is built but before the
                                // prompt is shown, so in Prev mode any move from another pld fails
                                // without asking.
                                if (isPrevAction)
                                {
                                    return false;
                                }
                                ViewResult res = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                                    String.Format("Item with {0} {1} expected in position {2}. Confirm move?{3}",
                                    itemKind,
                                    itemValue,
                                    expectedLocationOfInstalledTagOrPart.Pld,
                                    confirmMessageAppend)
                                    , null, MsgBoxButtons.YesNo, MsgBoxIcon.Question);
                                if (res == ViewResult.No)
                                {
                                    restoreFocusedField();
                                    return false;
                                }
                                swapConfirmed = true;
                            }
                            // swapPerformed is set both after a Yes and on the Induction form.
                            // isTagMatch is set only when the tag itself came from another
                            // position.
                            swapPerformed = true;
                            if (oldTagPositionLocal != null)
                            {
                                isTagMatch = true;
                            }
                        }
                    }

                    // Post-replacement messages apply only to the LRU, Engineering and System
                    // forms. They run only when Tag On is not blank, because they sit inside that
                    // check.
                    if (callingForm.Equals(CallingForm.LRU) || callingForm.Equals(CallingForm.Engineering) ||
                        callingForm.Equals(CallingForm.System))
                    {
                        string tagOff = string.Empty;
                        // The Tag Off used here is the typed value, not trimmed. When nothing is
                        // typed, it is the tag recorded at this position. Any failure of that
                        // lookup, such as no tag at the position, is swallowed and leaves Tag Off
                        // empty.
                        if (tagOffEditText.Text.Trim().Length > 0)
                        {
                            tagOff = tagOffEditText.Text;
                        } else
                        {
                            //Fetch immediately from existing tag in database to check if the tag has changed via scan area position change
                            try
                            {
                                tagOff = AppManager.Instance.DataProvider.TagInPosition[new EquipmentPosition(pld, int.Parse(pldSequence), eltemexType, eltemexSubType)].TagId;
                            } catch
                            {
                                //ignore
                            }                            
                        }

                        // Tag Off is checked first, then the trimmed Tag On. A false from either
                        // call stops validation with no further message here.
                        if (! await callPostReplacementMessages(tagOff))
                        {
                            return false;
                        }

                        if (!await callPostReplacementMessages(tidEditText.Text.Trim()))
                        {
                            return false;
                        }
                    }
                }
            }

            // The whole date block runs only when one of the three date controls is visible. Since
            // the expiry, limit and subcomponent checks sit inside the try, they are also skipped
            // when no date control is shown.
            if (calDateTextView.Visibility == ViewStates.Visible || btnDates.Visibility == ViewStates.Visible
                || bDateEntry.Visibility == ViewStates.Visible)
            {
                int parseResult = 0;
                try
                {
                    //Validate the dates Manufacture and Expiry Date
                    if (displayedDateType.Equals(DisplayedDateType.DMF) && (limitCount + datesCount == 1
                        || (limitCount == 0 && datesCount == 2)))
                    {
                        // The displayed date is parsed only when exactly one date or limit is
                        // configured, or when there are no limits and two dates. For example,
                        // limitCount 1 with datesCount 1 totals 2 but has a limit, so no date is
                        // parsed at all. The picker value is formatted with "d" in myDTFI, and the
                        // result goes into dtDmf and isDmfEntered by ref.
                        EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI),
                            enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition],
                            monthsList[monthSpinner.SelectedItemPosition],
                            yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern,
                            unknownDateCheckBox.Checked, dtBlankDate, AppManager.Instance.Settings.SelectedEltemexDateEntryType,
                            ref dtDmf, ref isDmfEntered);
                    }
                    else if (displayedDateType.Equals(DisplayedDateType.EXP) && (limitCount + datesCount == 1
                        || (limitCount == 0 && datesCount == 2)))
                    {
                        // The same parse for the expiry date writes dtExp and isExpEntered.
                        EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI),
                            enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition],
                            monthsList[monthSpinner.SelectedItemPosition],
                            yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern,
                            unknownDateCheckBox.Checked, dtBlankDate, AppManager.Instance.Settings.SelectedEltemexDateEntryType,
                            ref dtExp, ref isExpEntered);
                    }
                    //Validate only if 1 Limit count must be entered and nothing else
                    else if (datesCount == 0 && limitCount == 1)
                    {
                        // A single limit and no dates: the limit is looked up by type, subtype,
                        // pno and currentLimitId. When no detail is found, no limit checks run.
                        // The limit is parsed with its own DateFormat instead of the global date
                        // entry type.
                        PartLimitDetail pLimit = EltemexUtilShared.getPartLimitDetail(eltemexType, eltemexSubType, pno, currentLimitId);
                        if (pLimit != null)
                        {
                            EltemexUtilShared.parseDateTimes(dtpDateEntry.ToString("d", myDTFI),
                                enteredDateEditText.Text, daysList[daySpinner.SelectedItemPosition],
                                monthsList[monthSpinner.SelectedItemPosition],
                                yearsList[yearSpinner.SelectedItemPosition], myDTFI.ShortDatePattern,
                                unknownDateCheckBox.Checked, dtBlankDate, pLimit.DateFormat,
                                ref dtLimit, ref isLimitEntered);

                            // A limit with NextOrLast "L" may not lie in the future. Because &&
                            // binds tighter than ||, the full-date comparison applies only when
                            // the format is not "L". Any format still fails on a later year, or on
                            // a later month in the current year. So a date later in the current
                            // month passes with format "L" but fails with other formats.
                            if (pLimit.NextOrLast.Equals("L")
                                && (!"L".Equals(pLimit.DateFormat) && dtLimit > DateTime.Today
                                || dtLimit.Year > DateTime.Today.Year
                                || dtLimit.Year.Equals(DateTime.Today.Year) && dtLimit.Month > DateTime.Today.Month))
                            {
                                if (isPrevAction)
                                {
                                    return false;
                                }

                                // Here focus is restored before the alert is shown, not after it
                                // as in the earlier checks.
                                restoreFocusedField();
                                await EmCheckApplication.DisplayAlertMsgUI(this, "Invalid Limit Date. Please re-enter");
                                return false;
                            }
                            else if (pLimit.RequiredLimit && isLimitEntered == false)
                            {
                                if (isPrevAction)
                                {
                                    return false;
                                }

                                restoreFocusedField();
                                await EmCheckApplication.DisplayAlertMsgUI(this,
                                    "Please enter valid Limit Date.");
                                return false;
                            }
                        }
                    }

                    // The manufacture date obeys the same future rule as the limit date, using the
                    // global date entry type. This check runs on whatever dtDmf holds, even when
                    // this call did not parse it.
                    if (!"L".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType) && dtDmf > DateTime.Today
                        || (dtDmf.Year > DateTime.Today.Year)
                        || (dtDmf.Year.Equals(DateTime.Today.Year) && dtDmf.Month > DateTime.Today.Month))
                    {
                        if (isPrevAction)
                        {
                            return false;
                        }

                        restoreFocusedField();
                        await EmCheckApplication.DisplayAlertMsgUI(this, "Invalid Manufacture Date. Please re-enter");
                        return false;
                    }
                    else
                    {
                        //If Manufacture entered, expiry should be entered unless not required
                        if (!AppManager.Instance.Settings.SelectedEltemexDateEntryOptional)
                        {
                            // These requirements apply only when dates are not optional. With both
                            // dates enabled, the order decides the message: both missing, then
                            // expiry missing, then manufacture missing. Otherwise the expiry-only
                            // and manufacture-only settings are tried in that order.
                            if (EltemexUtilShared.DMFAndEXPEnabled)
                            {
                                if (!isDmfEntered && !isExpEntered)
                                {
                                    if (isPrevAction)
                                    {
                                        return false;
                                    }

                                    restoreFocusedField();
                                    await EmCheckApplication.DisplayAlertMsgUI(this,
                                        "Please enter valid Manufacture and Expiry Date.");
                                    return false;
                                }
                                else if (isExpEntered == false)
                                {
                                    if (isPrevAction)
                                    {
                                        return false;
                                    }

                                    restoreFocusedField();
                                    await EmCheckApplication.DisplayAlertMsgUI(this,
                                        "Please enter valid Expiry Date.");
                                    return false;
                                }
                                else if (isDmfEntered == false)
                                {
                                    if (isPrevAction)
                                    {
                                        return false;
                                    }

                                    restoreFocusedField();
                                    await EmCheckApplication.DisplayAlertMsgUI(this,
                                        "Please enter valid Manufacture Date.");
                                    return false;
                                }
                            }
                            // Expiry Entry Only
                            else if (AppManager.Instance.Settings.SelectedEltemexAllowExpEntry && isExpEntered == false)
                            {
                                if (isPrevAction)
                                {
                                    return false;
                                }

                                restoreFocusedField();
                                await EmCheckApplication.DisplayAlertMsgUI(this,
                                        "Please enter valid Expiry Date.");
                                return false;
                            }
                            else if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry && isDmfEntered == false)
                            {
                                if (isPrevAction)
                                {
                                    return false;
                                }

                                restoreFocusedField();
                                await EmCheckApplication.DisplayAlertMsgUI(this,
                                        "Please enter valid Manufacture Date.");
                                return false;
                            }
                        }
                        // part is read again from the spinner and is empty when the spinner is
                        // hidden. The company's OtherPno skips every expiry and life check below.
                        string part = pnoSpinner.Visibility == ViewStates.Visible ? partsList[pnoSpinner.SelectedItemPosition].IdKey : string.Empty;
                        //Calculate the dates and check the validity
                        if (!part.Equals(AppManager.Instance.DataProvider.CompanyConfig.OtherPno))
                        {
                            // dtBlankDate marks "no date". Both locals start blank, and every
                            // expiry check below skips a blank expiry.
                            DateTime dtExpLocal = dtBlankDate;
                            DateTime dtExpAsPerLifeLocal = dtBlankDate;

                            // With only a manufacture date, expiry is calculated from it and the
                            // part's life in months and weeks. With an entered expiry, that value
                            // is used, and the latest allowed expiry is calculated from today and
                            // the same life. With neither date, expiry stays blank.
                            if (!AppManager.Instance.Settings.SelectedEltemexUnlimitedLife &&
                                isDmfEntered && !isExpEntered)
                            {
                                int months = 0;
                                int weeks = 0;
                                EltemexUtilShared.getLife(eltemexType, eltemexSubType, part, ref months, ref weeks);
                                dtExpLocal = EltemexUtilShared.calculateExpiryDate(dtDmf, months, weeks);
                            }
                            else if (isExpEntered)
                            {
                                dtExpLocal = dtExp;

                                int months = 0;
                                int weeks = 0;
                                EltemexUtilShared.getLife(eltemexType, eltemexSubType, part, ref months, ref weeks);
                                dtExpAsPerLifeLocal = EltemexUtilShared.calculateExpiryDate(DateTime.Today, months, weeks);
                            }

                            if (!AppManager.Instance.Settings.SelectedEltemexUnlimitedLife)
                            {
                                // An expiry before today fails as expired, whether it was entered
                                // or calculated.
                                if (dtExpLocal < DateTime.Today && !dtExpLocal.Equals(dtBlankDate))
                                {
                                    if (isPrevAction)
                                    {
                                        return false;
                                    }

                                    restoreFocusedField();
                                    await EmCheckApplication.DisplayAlertMsgUI(this,
                                        "Part is expired. Please re-enter");
                                    return false;
                                }
                                else if (dtExpLocal > dtExpAsPerLifeLocal && isExpEntered &&
                                    !dtExpLocal.Equals(dtBlankDate))
                                {
                                    if (isPrevAction)
                                    {
                                        return false;
                                    }

                                    restoreFocusedField();
                                    await EmCheckApplication.DisplayAlertMsgUI(this,
                                            "Expiry date exceeds life of selected part. Please re-enter");
                                    return false;
                                }

                                // A warning is given when expiry falls before the aircraft's next
                                // CheckDate. This happens for Engineering, for LRU when Operation
                                // is "S", and for System when the last handheld action was "Scan"
                                // or "NonRfidCheck". Yes continues and No fails.
                                if ((callingForm.Equals(CallingForm.Engineering) || (callingForm.Equals(CallingForm.LRU) && AppManager.Instance.DataProvider.Aircraft.Operation.Equals("S")) ||
                                    (callingForm.Equals(CallingForm.System) && (AppManager.Instance.DataProvider.Aircraft.LastHandheldAction.Equals("Scan") ||
                                        AppManager.Instance.DataProvider.Aircraft.LastHandheldAction.Equals("NonRfidCheck")))) &&
                                    dtExpLocal < AppManager.Instance.DataProvider.CheckDate && !dtExpLocal.Equals(dtBlankDate))
                                {
                                    if (isPrevAction)
                                    {
                                        return false;
                                    }

                                    ViewResult res = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                                    "Part expires before next check date. Are you sure you want to continue?",
                                    null, MsgBoxButtons.YesNo, MsgBoxIcon.Question);
                                    if (res == ViewResult.No)
                                    {
                                        restoreFocusedField();
                                        return false;
                                    }
                                }
                            }
                        }

                        //Validate Limits
                        //Limits are not allowed to form alerts in scan mode
                        string message = string.Empty;
                        // limitsEntered returns validity and fills message by ref. Valid with a
                        // message asks for confirmation. Invalid with a message shows an alert and
                        // fails. Invalid without a message fails silently. Valid without a message
                        // continues.
                        bool limitsValid = limitsEntered(ref message);
                        if (message.Trim().Length > 0)
                        {
                            if (limitsValid)
                            {
                                if (isPrevAction)
                                {
                                    return false;
                                }

                                ViewResult res = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                                    message + " Are you sure you want to continue?",
                                    null, MsgBoxButtons.YesNo, MsgBoxIcon.Question);
                                if (res == ViewResult.No)
                                {
                                    restoreFocusedField();
                                    return false;
                                }
                            }
                            else
                            {
                                // This alert is not behind an isPrevAction check, so it is shown
                                // in Prev mode as well.
                                await EmCheckApplication.DisplayAlertMsgUI(this, message);
                            }
                        }
                        //If date/location is invalid, break
                        if (!limitsValid)
                        {
                            return false;
                        }

                        //SubComponent Entry must be checked
                        if (isSubComponent)
                        {
                            // A subcomponent form that is not blank marks its entry in
                            // ReadTag.SubComponents as validated. A blank subcomponent form is not
                            // marked but still passes.
                            if (!isFormBlank() && EmCheckApplication.ReadTag.SubComponents.TryGetValue(
                                 subComponentIndex, out subComponentDetail))
                            {
                                subComponentDetail.Validated = true;
                            }
                        }
                        else
                        {
                            // For the parent item, every subcomponent must already have been
                            // validated before the entry is accepted.
                            if (!subComponentsValidated())
                            {
                                if (isPrevAction)
                                {
                                    return false;
                                }

                                await EmCheckApplication.DisplayAlertMsgUI(this,
                                        "Please enter detials for all the subcomponents.");
                                return false;
                            }
                        }
                    }
                }
                catch (FormatException)
                {
                    // A FormatException thrown anywhere in the try, most likely from parsing a
                    // date, ends up here. Any check in the try that had not yet run is skipped.
                    parseResult = 1;
                }

                if (parseResult == 1)
                {
                    // The message follows displayedDateType. Other types show no alert but still
                    // restore focus and fail.
                    if (displayedDateType.Equals(DisplayedDateType.DMF))
                    {
                        if (isPrevAction)
                        {
                            return false;
                        }

                        await EmCheckApplication.DisplayAlertMsgUI(this,
                            "Invalid Manufacture Date. Please re-enter");
                    }
                    else if (displayedDateType.Equals(DisplayedDateType.EXP))
                    {
                        if (isPrevAction)
                        {
                            return false;
                        }

                        await EmCheckApplication.DisplayAlertMsgUI(this,
                            "Invalid Expiry Date. Please re-enter");
                    }
                    restoreFocusedField();
                    return false;
                }
            }

            // Focus is restored on the success path too, just before the final serial
            // confirmation.
            restoreFocusedField();
            //Confirm serial number matches the synthetic one
            if (!confirmSerialNumber())
            {
                // A false from confirmSerialNumber fails the validation with no further message
                // here.
                return false;
            }

            // Reached only when every check above has passed or been confirmed by the user.
            return true;
        }
    }
}
