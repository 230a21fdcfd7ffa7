/*
 * Handles input reaching the induction scan screen: Enter on the TID and tag-off fields, focus and
 * trigger-mode changes, part selection, and reads from several reader listeners. Barcode data goes
 * to whichever field has focus. Tag IDs go through storeValidRfids, with an optional type filter
 * applied only while the TID field is empty. End-of-round and user-memory results go to
 * processEpcResult and processUserMemoryResult. The listeners share activity members such as
 * bIsReading, mTagsAddedCounter, mTriggerDown and scannedEpcsAndTagids with the rest of the
 * partial class, and most reach the activity through a WeakReference.
 */
namespace com.solradex.emcheck.android.induction
{
    using System;
	using System.Collections.Generic;
	
    using Android.App;
    using Android.Content.PM;
    using Android.OS;
    using Android.Support.V4.App;
    using Android.Views;
	
	using AeroCheckSharedLib.Data;
    using AeroCheckSharedLib.Utilities;
    using com.solradex.emcheck.android.devices;

    #region activity InductionScanActivity
    // Base activity containing logic for scanning a RFID tag and retrieving data for it based on a corresponding TEI value.
    public partial class InductionScanActivity : Activity,
                                         ActivityCompat.IOnRequestPermissionsResultCallback
    
    {
        #region event handlers
		
		/// <summary>
		/// Enter on the TID field submits the trimmed text to processTidBarcodeScan. The second
		/// argument is true only when the application reports a connection and the manual-check
		/// setting is off.
		/// </summary>
		private void tidEditText_KeyPress(object sender, View.KeyEventArgs e) 
        {
            // Starts unhandled so ordinary keys and key-up events still reach the EditText. Only
            // an Enter key-down is consumed below.
            e.Handled = false;
           
            if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
            {
                if (EmCheckApplication.IsConnected() && !AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexManualCheck)
                {
                    // Both branches post the same call to the UI thread and differ only in the
                    // boolean flag.
                    this.RunOnUiThread(() => { this.processTidBarcodeScan(this.tidEditText.Text.Trim(), true); });
                }
                else
                {
                    this.RunOnUiThread(() => { this.processTidBarcodeScan(this.tidEditText.Text.Trim(), false); });
                }
                
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter on the tag-off field reduces its text to the value returned by
        /// ExtractSerOrUcnValue. If that value is empty, the typed text is left as is and focus
        /// stays in this field.
        /// </summary>
        private void tagOffEditText_KeyPress(object sender, View.KeyEventArgs e) 
		{ 
			e.Handled = false;
			
			if (e.Event.Action == KeyEventActions.Down 
				&& e.KeyCode == Keycode.Enter)
			{
				string ser = EltemexUtilShared.ExtractSerOrUcnValue(this.tagOffEditText.Text.Trim());
                if (!String.IsNullOrEmpty(ser))
                {
                    // Replaces the raw scan with the extracted value and moves focus on to the TID
                    // field, ready for the next input.
                    this.tagOffEditText.Text = ser;
                    this.tidEditText.RequestFocus();
                }
                
				e.Handled = true;
			}
		}
        
		/// <summary>
		/// Gaining focus on the ser field sets tagOffLostFocusProcessed; losing focus changes
		/// nothing here.
		/// </summary>
		private void serEditText_FocusChange(object sender, View.FocusChangeEventArgs e) 
        {
            if (e.HasFocus)
            {
                this.tagOffLostFocusProcessed = true;
            }
        }

        /// <summary>
        /// Every click toggles rfidMode. The persisted RfidScanOnTrigger setting is flipped only
        /// when manual check is off, so in manual-check mode only the in-memory flag changes.
        /// </summary>
        private void bTriggerMode_Click(object sender, EventArgs e)
        {
            this.rfidMode = !this.rfidMode;

            if (!AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexManualCheck)
            {
                AeroCheckSharedLib.AppManager.Instance.Settings.RfidScanOnTrigger = !AeroCheckSharedLib.AppManager.Instance.Settings.RfidScanOnTrigger;
            }

            // Redraws the trigger button from the new state before focus is moved.
            this.configureTriggerButton();

            // Focus goes to the tag-off field only when it is visible and the request-tag-off
            // setting is exactly "Y"; otherwise it goes to the TID field.
            if (this.tagOffEditText.Visibility == ViewStates.Visible && AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("Y"))
            {
                this.tagOffEditText.RequestFocus();
            }
            else
            {
                this.tidEditText.RequestFocus();
            }
        }

        private void pnoSpinner_ItemSelected(object sender, Android.Widget.AdapterView.ItemSelectedEventArgs args)
        {
            // Spinner selections are ignored until isFormInitialised is set, so nothing below runs
            // for selections made earlier.
            if (isFormInitialised)
            {
                if (this.teiDates != null)
                {
                    // Dates gathered for the previously selected part are cleared before the new
                    // part is set up.
                    this.teiDates.Clear();
                }
                
                if (pnoSpinner.SelectedItem != null)
                {
                    // Reads the part from partsList at the spinner's position, so the two lists
                    // must stay in the same order. A hidden spinner yields an empty pno.
                    pno = this.pnoSpinner.Visibility == ViewStates.Visible ? this.partsList[this.pnoSpinner.SelectedItemPosition].IdKey : String.Empty;
                }

                // For a top-level part, sub-component tracking restarts at index 0 and occurrence
                // 1. Sub-components are loaded only when a part is selected and the assembly
                // setting is on.
                if (!isSubComponent)
                {
                    subComponentIndex = 0;
                    subComponentOccurrence = 1;

                    if (pnoSpinner.SelectedItem != null && AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexIsAssembly)
                    {
                        try
                        {
                            // A fresh dictionary is assigned before the lookup. If the lookup
                            // throws, the exception is swallowed and subComponentCount keeps its
                            // earlier value.
                            subComponents = new Dictionary<int, PartSubComponentDetail>();
                            EltemexUtilShared.getPartSubComponents(this.eltemexType, this.eltemexSubType, this.pnoSpinner.SelectedItem.ToString(), out subComponents);
                            subComponentCount = subComponents.Count;
                        }
                        catch (Exception)
                        {
                            // don't throw an overt error
                        }
                    }
                }

                // Menu items and limits are rebuilt for the new part. The dates button is updated
                // only when SelectedPartsList has at least one entry.
                this.setMenuItems(false);
                this.initialiseLimits();

                if (AeroCheckSharedLib.AppManager.Instance.Settings.SelectedPartsList != null && AeroCheckSharedLib.AppManager.Instance.Settings.SelectedPartsList.Count > 0)
                {
                    this.setDatesButtonVisibility();
                }
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// startTagScan and restartTagScan both simply call scanForRfidTags.
        /// </summary>
        private void startTagScan()
        {
            this.scanForRfidTags();
        }

        private void restartTagScan()
        {
            this.scanForRfidTags();
        }

        /// <summary>
        /// Handler that holds the activity only weakly. The sealed override resolves the target and
        /// silently drops any message arriving after the activity has been collected.
        /// </summary>
        private class GenericModelHandler : Handler
        {
            private readonly System.WeakReference weakRef;

            public GenericModelHandler(InductionScanActivity inductionScanActivity)
            {
                this.weakRef = new System.WeakReference(inductionScanActivity);
            }

            public sealed override void HandleMessage(Message msg)
            {
                InductionScanActivity inductionScanActivity = (InductionScanActivity)this.weakRef.Target;

                if (inductionScanActivity != null)
                {
                    this.HandleMessage(msg, inductionScanActivity);
                }
            }

            /// <summary>
            /// Dispatches on msg.What. Every exception raised while handling a message is
            /// swallowed.
            /// </summary>
            public void HandleMessage(Message msg, InductionScanActivity inductionScanActivity)
            {
                string data = null;
				string bcData = null;
                
                try
                {
                    switch (msg.What)
                    {
                        // A read notification carries a string of one of three kinds: a barcode
                        // prefixed "BC:", the marker "EOR_NOTIFICATION", or a tag ID.
                        case ModelMessage.MESSAGE_READ_NOTIFICATION:
                            data = (string)msg.Obj;
                            if (!String.IsNullOrEmpty(data))
                            {
                                // The barcode is routed by focus: TID field, then tag-off field,
                                // then ser field. If none of these conditions holds, the barcode
                                // is discarded.
                                if (data.StartsWith("BC:"))
                                {
                                    if (inductionScanActivity.tidEditText.IsFocused)
                                    {
                                        // Strips the three-character prefix; for example
                                        // "BC:ABC123" becomes "ABC123" before it is processed as a
                                        // TID scan.
                                        bcData = data.Substring(3);
                                        inductionScanActivity.processTidBarcodeScan(bcData, true);
                                    }
                                    else if (inductionScanActivity.tagOffEditText.IsFocused && AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals("Y"))
                                    {
                                        bcData = data.Substring(3);
                                        inductionScanActivity.tagOffEditText.Text = bcData;

                                        string ser = EltemexUtilShared.ExtractSerOrUcnValue(inductionScanActivity.tagOffEditText.Text.Trim());
                                        if (!String.IsNullOrEmpty(ser))
                                        {
                                            inductionScanActivity.tagOffEditText.Text = ser;
                                        }

                                        inductionScanActivity.tidEditText.RequestFocus();
                                    }
                                    else if (inductionScanActivity.serEditText.IsFocused && AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexAinEnabled)
                                    {
                                        // Only a barcode containing "AIN " is kept, reduced to its
                                        // AIN value by extractTeiValueFromTeiString. A failed
                                        // extraction or any other barcode leaves the field empty.
                                        inductionScanActivity.serEditText.Text = data.Substring(3);
                                        if (inductionScanActivity.serEditText.Text.IndexOf("AIN ") > -1)
                                        {
                                            string value = String.Empty;
                                            if (EltemexUtilShared.extractTeiValueFromTeiString(inductionScanActivity.serEditText.Text,
                                                                                            "AIN",
                                                                                            out value))
                                            {
                                                inductionScanActivity.serEditText.Text = value;
                                            }
                                            else
                                            {
                                                inductionScanActivity.serEditText.Text = String.Empty;
                                            }
                                        }
                                        else
                                        {
                                            // some other barcode scanned. must set the value to nothing as we cannot process any other barcode value
                                            inductionScanActivity.serEditText.Text = String.Empty;
                                        }
                                    }
                                }
                                else if ("EOR_NOTIFICATION".Equals(data))
                                {
                                    // end of rfid scan - either all tags picked up or device fails to pick up amy more of them during this round of scan - process results
                                    if (string.IsNullOrEmpty(inductionScanActivity.tidEditText.Text.Trim()))
                                    {
                                        // With an empty TID field, unmatched tags are pruned
                                        // first. Exactly one remaining tag is processed, none
                                        // triggers performRescan(false), and two or more hide
                                        // progress and call performRescan(true).
                                        inductionScanActivity.removeUnmatchedTags();
                                        if (inductionScanActivity.scannedEpcsAndTagids.Count == 1)
                                        {
                                            inductionScanActivity.ShowProgress(true, "Processing the results...");
                                            inductionScanActivity.processEpcResult();
                                        }
                                        else if (inductionScanActivity.scannedEpcsAndTagids.Count < 1)
                                        {
                                            inductionScanActivity.performRescan(false);
                                        }
                                        else
                                        {
                                            inductionScanActivity.ShowProgress(false, "");
                                            inductionScanActivity.performRescan(true);
                                        }
                                    }
                                    else
                                    {
                                        // When the TID field has text, results are processed
                                        // directly without pruning or counting.
                                        inductionScanActivity.ShowProgress(true, "Processing the results...");
                                        inductionScanActivity.processEpcResult();
                                    }
                                }
                                else
                                {
									// The type filter applies only when the TID field is empty and
									// the filter setting is on. Otherwise every tag ID is stored
									// unfiltered.
									if (string.IsNullOrEmpty(inductionScanActivity.tidEditText.Text.Trim()))
                                    {
                                        if (AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexUseFilterOnProximateScan)
                                        {
                                            try
                                            {
                                                // Decodes the tag with decode6BitHex(data, "14") and
                                                // compares six characters from index 8 with
                                                // EltemexTypeFilter. A mismatch, or a decode or
                                                // Substring failure, drops the tag.
                                                if (RfidUtils.decode6BitHex(data, "14").Substring(8, 6).Equals(inductionScanActivity.EltemexTypeFilter))
                                                { 
                                                    inductionScanActivity.storeValidRfids(data);
                                                }
                                            }
                                            catch
                                            {
                                                //ignore
                                            }
                                        }
                                        else
                                        {
                                            inductionScanActivity.storeValidRfids(data);
                                        }
                                    }
                                    else
                                    {
                                        inductionScanActivity.storeValidRfids(data);
                                    }
                                }
                            }
                            break;

                        // A non-empty read result is passed to processUserMemoryResult; an empty
                        // one only hides the progress indicator.
                        case ModelMessage.MESSAGE_READ_RESULT:
                            data = (string)msg.Obj;
                            if (!String.IsNullOrEmpty(data))
                            {
                                inductionScanActivity.processUserMemoryResult(data);
                            }
                            else
                            {
                                inductionScanActivity.ShowProgress(false, "");
                            }
                            break;

                        // ignore
                        case ModelMessage.MESSAGE_LOCATE_RESULT:
                            // Locate results are accepted and ignored.
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /**
         * Listener for Zebra SLED device
         */
        public class SLEDRfidEventHandler : Java.Lang.Object, Com.Zebra.Rfid.Api3.IRfidEventsListener
        {
            // weak reference to this activity
            private readonly System.WeakReference weakRef;

            // constructor
            public SLEDRfidEventHandler(InductionScanActivity inductionScanActivity)
            {
                // The activity is held weakly, so this listener does not keep the activity alive.
                this.weakRef = new System.WeakReference(inductionScanActivity);
            }

            // Read Notification for the tags
            public async void EventReadNotify(Com.Zebra.Rfid.Api3.RfidReadEvents e)
            {
                // Pulls the pending tags from the connected reader and does nothing when no reader
                // is connected or a stop has been requested. Each TagID goes through the same
                // filter rules as the tag-ID path in GenericModelHandler.
                InductionScanActivity strongRef = (InductionScanActivity)this.weakRef.Target;

                try
                {
                    if (EmCheckApplication.mConnectedReader != null)
                    {
                        Com.Zebra.Rfid.Api3.TagData[] myTags = EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);

                        if (myTags != null && !EmCheckApplication.rfidStopRequested)
                        {
                            for (int index = 0; index < myTags.Length; index++)
                            {
								if (string.IsNullOrEmpty(strongRef.tidEditText.Text.Trim()))
								{
									if (AeroCheckSharedLib.AppManager.Instance.Settings.SelectedEltemexUseFilterOnProximateScan)
									{
										try
                                        {
											if (RfidUtils.decode6BitHex(myTags[index].TagID, "14").Substring(8, 6).Equals(strongRef.EltemexTypeFilter))
                                            {
                                                strongRef.storeValidRfids(myTags[index].TagID);
                                            }
										}
										catch
										{
											//ignore
                                        }
                                    }
                                    else
                                    {
                                        strongRef.storeValidRfids(myTags[index].TagID);
                                    }
                                }
                                else
                                {
                                    strongRef.storeValidRfids(myTags[index].TagID);
                                }
                            }
                        }

                      
                    }
                }
                catch (Exception handlerEx)
                {
                    // Any exception is reported to the user through showMessage. The method is
                    // async void because the message call is awaited.
                    await EmCheckApplication.showMessage(strongRef, handlerEx.Message, "Y");
                }
            }

            /// <summary>
            /// An inventory start event marks the activity as reading. A trigger event whose
            /// HandheldEvent value is 1 starts performScan on the UI thread, but only when no read
            /// is already in progress.
            /// </summary>
            public void EventStatusNotify(Com.Zebra.Rfid.Api3.RfidStatusEvents e)
            {
                InductionScanActivity strongRef = (InductionScanActivity)this.weakRef.Target;

                if (e.StatusEventData.StatusEventType == Com.Zebra.Rfid.Api3.STATUS_EVENT_TYPE.InventoryStartEvent)
                {
                    strongRef.bIsReading = true;
                }
                else if (e.StatusEventData.StatusEventType == Com.Zebra.Rfid.Api3.STATUS_EVENT_TYPE.HandheldTriggerEvent)
                {
                    if (e.StatusEventData.HandheldTriggerEventData.HandheldEvent.Value == 1)
                    {
                        if (!strongRef.bIsReading)
                        {
                            {
                                // bIsReading is set before the scan is posted, so a repeated
                                // trigger event arriving before the inventory starts does not
                                // queue a second scan.
                                strongRef.bIsReading = true;
                                strongRef.RunOnUiThread(() => { strongRef.performScan(); });
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Nurapi Handler

        /// <summary>
        /// Listener for the NurApi reader. strongRef is taken from the weak reference once, at
        /// construction, and kept in a field. The parameterless constructor leaves it unset. Only
        /// InventoryStreamEvent, IOChangeEvent and LogEvent act; the other callbacks are empty.
        /// </summary>
        public class NurApiListener : Java.Lang.Object, Com.Soltalin.Nurapi.INurApiListener
        {
            private Com.Soltalin.Nurapi.NurApi parent;

            private readonly System.WeakReference weakRef;
            InductionScanActivity strongRef ;

            public NurApiListener(InductionScanActivity scanActivity)
            {
                weakRef = new System.WeakReference(scanActivity);
                strongRef = (InductionScanActivity)this.weakRef.Target;
            }

            public NurApiListener()
            {
            }
            

            public void ConnectedEvent()
            {
            }

            public void DisconnectedEvent()
            {
            }

            public void InventoryExtendedStreamEvent(Com.Soltalin.Nurapi.NurEventInventory p0)
            {
            }

            /// <summary>
            /// For each event that is not stopped and adds tags, plays a beep and reads only the
            /// newly added tags from mNurApi.Storage. Every exception is swallowed.
            /// </summary>
            public void InventoryStreamEvent(Com.Soltalin.Nurapi.NurEventInventory p0)
            {

                try
                {
                    if (!p0.Stopped)
                    {
                        if (p0.TagsAdded > 0)
                        {
                            //playSound
                            if (EmCheckApplication.mIsAccessorySupported)
                            {
                                // Uses the accessory beeper when the accessory is supported, and
                                // otherwise the application's own beep.
                                EmCheckApplication.mAccessoryApi.BeepAsync(20);
                            }
                            else
                            {
                                EmCheck.EltemexUtil.playBeep();
                            }

                            Com.Soltalin.Nurapi.NurTagStorage tagStorage = EmCheckApplication.mNurApi.Storage;
                            // The new tags sit after those already counted. For example, with
                            // mTagsAddedCounter at 5 and TagsAdded at 3, indices 5, 6 and 7 are
                            // read and the counter then becomes 8.
                            for (int x = strongRef.mTagsAddedCounter; x < strongRef.mTagsAddedCounter + p0.TagsAdded; x++)
                            {
                                Com.Soltalin.Nurapi.NurTag tag = tagStorage.Get(x);

                                // nurTag is overwritten on each pass, so after the loop it holds
                                // the last tag of the batch.
                                strongRef.nurTag = tag;                               
                                // The EPC bytes become a hex string and are stored with no type
                                // filter, unlike the other two reader paths.
                                String epc_str = Com.Soltalin.Nurapi.NurApi.ByteArrayToHexString(tag.GetEpc());

                                strongRef.storeValidRfids(epc_str);
                            }
                            strongRef.mTagsAddedCounter += p0.TagsAdded;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            public void AutotuneEvent(Com.Soltalin.Nurapi.NurEventAutotune p0)
            {
            }

            public void BootEvent(string p0)
            {
            }

            public void ClientConnectedEvent(Com.Soltalin.Nurapi.NurEventClientInfo p0)
            {
            }

            public void ClientDisconnectedEvent(Com.Soltalin.Nurapi.NurEventClientInfo p0)
            {
            }

            public void DebugMessageEvent(string p0)
            {
            }

            public void DeviceSearchEvent(Com.Soltalin.Nurapi.NurEventDeviceInfo p0)
            {
            }

            public void EpcEnumEvent(Com.Soltalin.Nurapi.NurEventEpcEnum p0)
            {
            }

            public void FrequencyHopEvent(Com.Soltalin.Nurapi.NurEventFrequencyHop p0)
            {
            }

            public void IOChangeEvent(Com.Soltalin.Nurapi.NurEventIOChange p0)
            {
                // IO changes are forwarded unchanged to the activity's HandleIOEvent.
                strongRef.HandleIOEvent(p0);
            }

            public void LogEvent(int p0, string p1)
            {
                // Writes the message followed by the number; for example p1 "init" and p0 2 print
                // "init 2".
                System.Console.WriteLine((p1 + (" " + p0)));
            }

            public void NxpEasAlarmEvent(Com.Soltalin.Nurapi.NurEventNxpAlarm p0)
            {
            }

            public void ProgrammingProgressEvent(Com.Soltalin.Nurapi.NurEventProgrammingProgress p0)
            {
            }

            public void TagTrackingChangeEvent(Com.Soltalin.Nurapi.NurEventTagTrackingChange p0)
            {
            }

            public void TagTrackingScanEvent(Com.Soltalin.Nurapi.NurEventTagTrackingData p0)
            {
            }

            public void TraceTagEvent(Com.Soltalin.Nurapi.NurEventTraceTag p0)
            {
            }

            public void TriggeredReadEvent(Com.Soltalin.Nurapi.NurEventTriggeredRead p0)
            {
            }

        }

        /// <summary>
        /// Holds the activity directly rather than through a weak reference. It accepts a barcode
        /// only while mTriggerDown is set.
        /// </summary>
        public class BarcodeResultListener : Java.Lang.Object, Com.Soltalin.Nuraccessory.IAccessoryBarcodeResultListener
        {
            InductionScanActivity parent;

            public BarcodeResultListener(InductionScanActivity _parent)
            {
                parent = _parent;
            }

            public void Dispose()
            {
            }

            public void OnBarcodeResult(Com.Soltalin.Nuraccessory.AccessoryBarcodeResult p0)
            {
                if (parent.mTriggerDown == false)
                    return; //Do not read barcodes if not triggered
                // Clears the flag before forwarding, so one trigger press yields at most one
                // barcode result.
                parent.mTriggerDown = false;

                parent.BarcodeResult(p0.Status, p0.StrBarcode);

            }
        }
        #endregion
    }
    #endregion
}
