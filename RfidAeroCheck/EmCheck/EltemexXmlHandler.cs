/*
 * Parses a downloaded scan-control XML file into the shared state held by
 * AppManager.Instance.DataProvider, and writes an upload XML file back from that state plus the
 * tags scanned during the check. A full parseXml run copies the root attributes into Aircraft and
 * clears every lookup table. It then loads the messages and walks each area/rfid element. For each
 * one it fills the linked position, tag, part and EPC maps, and asks the user what to do when a
 * tag or part/serial is expected in two positions. A messages-only run reloads just the
 * post-download messages. writeXml depends on a prior full parse, because it walks
 * OrderedPositions and PositionAttributes in parse order. The server version in CompanyConfig
 * picks the root element name and which attributes and child elements are emitted.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;

using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using AeroCheckSharedLib;
using com.solradex.emcheck.android;

using HttpUtility = System.Web.HttpUtility;

namespace EmCheck
{
	public class EltemexXmlHandler : GenericXmlHandler
	{
		private const string uploadNamespace = "http://lanrovik.com/v1";

		public EltemexXmlHandler ()
		{
		}

		/// <summary>
		/// Two modes share this method: with parsePostDownloadMessagesOnly false, the whole file
		/// rebuilds the provider state; with it true, only the message lists are rebuilt and only
		/// POST-DOWNL messages are kept. The act activity is used only to show duplicate prompts,
		/// and the method awaits the user's answer before going on to the next rfid element.
		/// </summary>
		public static async Task parseXml (string xmlDownloadFile, int screenBoundWidth, bool parsePostDownloadMessagesOnly, Activity act)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, Load does not fetch external resources such as DTDs or external
			// entities referenced by the file.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(xmlDownloadFile);
			EquipmentPosition position = null;
			EquipmentTag equipmentTag = null;
			EquipmentTag blankEquipmentTag;
			PartUid partUid;
			PartUid blankPartUid;
			EquipmentTagAttributes tagAttributes;
			EquipmentPositionAttributes pa;
			int zIndex = 0;

			if (!parsePostDownloadMessagesOnly) {
				// Process Scan Control Items
				XmlElement scanControlValue = xmlDoc["scanControlEltemex"];
				// Flag attributes below are true only for the exact string "Y"; "y", "N" or any
				// other value gives false.
				AppManager.Instance.DataProvider.Aircraft.Reg = getAttributeValue (scanControlValue.Attributes, "reg");
				AppManager.Instance.DataProvider.Aircraft.ScanControlId = getAttributeValue (scanControlValue.Attributes, "scanControlId");
				AppManager.Instance.DataProvider.Aircraft.Operation = getAttributeValue (scanControlValue.Attributes, "operation");
				AppManager.Instance.DataProvider.Aircraft.ServerDateTime = getAttributeValue (scanControlValue.Attributes, "serverDateTime");
				AppManager.Instance.DataProvider.Aircraft.Mechanic = getAttributeValue (scanControlValue.Attributes, "mechanic");
				AppManager.Instance.DataProvider.Aircraft.CheckDateTime = getAttributeValue (scanControlValue.Attributes, "checkDateTime");
				AppManager.Instance.DataProvider.Aircraft.LastHandheldAction = getAttributeValue (scanControlValue.Attributes, "lastHandheldAction");
				AppManager.Instance.DataProvider.Aircraft.PromptForImmediateUpload = "Y".Equals (getAttributeValue (scanControlValue.Attributes, "promptForImmediateUpload"));
				AppManager.Instance.DataProvider.Aircraft.DisplayAreaNames = "Y".Equals (getAttributeValue (scanControlValue.Attributes, "displayAreaNames"));
				AppManager.Instance.DataProvider.Aircraft.TraceId = getAttributeValue (scanControlValue.Attributes, "traceId");
				AppManager.Instance.DataProvider.Aircraft.DisableRfidScan = "Y".Equals (getAttributeValue (scanControlValue.Attributes, "disableRfidScan"));
				AppManager.Instance.DataProvider.Aircraft.PreventCheckDateChange = "Y".Equals (getAttributeValue (scanControlValue.Attributes, "preventCheckDateChange"));
				// The certification user and PIN are reset on every full load, so a new scan
				// control starts without a previous sign-off.
				AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser = null;
				AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin = "";
				AppManager.Instance.DataProvider.Aircraft.Ain = getAttributeValue (scanControlValue.Attributes, "ain");
				AppManager.Instance.DataProvider.Aircraft.ConfirmAircraft = "Y".Equals (getAttributeValue (scanControlValue.Attributes, "confirmAircraft"));
				AppManager.Instance.DataProvider.Aircraft.GuiEnabled = "Y".Equals (getAttributeValue (scanControlValue.Attributes, "guiEnabled"));
				if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled) {
					AppManager.Instance.DataProvider.Aircraft.GuiImageFileName = EltemexUtilShared.buildGuiImageFileName (AppManager.Instance.DataProvider.Aircraft.Reg, AppManager.Instance.DataProvider.Aircraft.ScanControlId, getAttributeValue (scanControlValue.Attributes, "guiImageFormat"));
					// Defaults to 1 when the attribute is missing or empty, so the scaling
					// division below always has a divisor; a non-numeric value makes Int32.Parse
					// throw.
					int guiImageWidth = 1;
					if (!String.IsNullOrEmpty (getAttributeValue (scanControlValue.Attributes, "guiImageWidth"))) {
						guiImageWidth = Int32.Parse (getAttributeValue (scanControlValue.Attributes, "guiImageWidth"));
					}
					// The subtraction is done in integers and the division in double, then rounded
					// to two decimals, e.g. screenBoundWidth 1080 and guiImageWidth 1000 give 1058
					// / 1000 = 1.058, stored as 1.06.
					AppManager.Instance.DataProvider.Aircraft.GuiScalingFactor = Math.Round ((screenBoundWidth - 22) / (double)guiImageWidth, 2);
				}
				// All position, tag and part lookups are emptied before the rfid elements are
				// re-added, so entries from a previously loaded scan control cannot survive into
				// this one.
				AppManager.Instance.DataProvider.PositionForTag.Clear ();
				EltemexUtilShared.NonScanControlItems = 0;
				AppManager.Instance.DataProvider.PositionForPart.Clear ();
				AppManager.Instance.DataProvider.TagInPosition.Clear ();
				AppManager.Instance.DataProvider.PartInPosition.Clear ();
				AppManager.Instance.DataProvider.TagMoveList.Clear ();
				AppManager.Instance.DataProvider.TagForHex.Clear ();
				AppManager.Instance.DataProvider.TagAttributes.Clear ();
				AppManager.Instance.DataProvider.PositionAttributes.Clear ();
				AppManager.Instance.DataProvider.OrderedPositions.Clear ();
				AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.Clear ();
				AppManager.Instance.DataProvider.ScanControlEqTypesSubTypes.Clear ();
			}
			// Both message lists are cleared in either mode, so a messages-only run replaces the
			// lists with just the POST-DOWNL messages.
			AppManager.Instance.DataProvider.PostReplacementMessages.Clear ();
			AppManager.Instance.DataProvider.ScanControlMessages.Clear ();

			// Process Messages
			XmlNodeList messagesNode = xmlDoc.ChildNodes [1].SelectNodes ("messages");
			if (messagesNode != null && messagesNode.Count > 0) {
				// One index counts across both message lists in document order, so a POST-REPLACE
				// message and the next normal message get consecutive numbers.
				int msgsIdx = 0;
				foreach (XmlNode msgNode in messagesNode [0].SelectNodes ("message")) {
					string trigger = getAttributeValue (msgNode.Attributes, "trigger");
					if (parsePostDownloadMessagesOnly && !trigger.Equals ("POST-DOWNL")) {
						// The messages will get parsed again after the post download.
						continue;
					}
					string confirm = getAttributeValue (msgNode.Attributes, "confirm").ToUpper ();
					string eqType = getAttributeValue (msgNode.Attributes, "eltemexType");
					string eqSubType = getAttributeValue (msgNode.Attributes, "eltemexSubType");
					string rfidAttached = getAttributeValue (msgNode.Attributes, "rfidAttached").ToUpper ();
					string doNotDisplayAdditionalMsgs = getAttributeValue (msgNode.Attributes, "doNotDisplayAdditionalMsgs").ToUpper ();
					string adjustedExpDates = getAttributeValue (msgNode.Attributes, "adjustedExpDates").ToUpper ();
					try {
						// POST-REPLACE messages keep only type, subtype and text; the
						// rfidAttached, display and adjusted-date flags are passed as empty
						// strings.
						if (trigger.Equals ("POST-REPLACE")) {
							AppManager.Instance.DataProvider.PostReplacementMessages.Add (new ScanControlMessage (msgsIdx, trigger, confirm, eqType, eqSubType, string.Empty, string.Empty, string.Empty, msgNode.InnerText));
						} else {
							AppManager.Instance.DataProvider.ScanControlMessages.Add (new ScanControlMessage (msgsIdx, trigger, confirm, eqType, eqSubType, rfidAttached, doNotDisplayAdditionalMsgs, adjustedExpDates, msgNode.InnerText));
						}
						// Only reached when the add succeeds; a message that throws is silently
						// dropped and does not use up an index.
						msgsIdx++;
					} catch {
					}
				}
			}
			if (!parsePostDownloadMessagesOnly) {
				// Process Scan Control Items
				XmlNodeList areaList = xmlDoc.ChildNodes [1].SelectNodes ("area");
				string scannedAreaType;
				string area;
				foreach (XmlNode childAreaNode in areaList) {
					// area elements
					scannedAreaType = getAttributeValue (childAreaNode.Attributes, "type");
					area = getAttributeValue (childAreaNode.Attributes, "name");
					// An area without a name is labelled by its type.
					if (string.IsNullOrEmpty (area)) {
						area = scannedAreaType;
					}
					foreach (XmlNode childNode in childAreaNode.ChildNodes) {
						// rfid nodes
						string pld = getAttributeValue (childNode.Attributes, "pld");
						string pno = getAttributeValue (childNode.Attributes, "pno");
						string ser = getAttributeValue (childNode.Attributes, "ser");
						string pnoSerKey = string.Empty;
						// A part key "pno|ser" is built only when both values are present and the
						// part number is not the configured OtherPno; an empty key skips the
						// part-duplicate check further down.
						if (!string.IsNullOrEmpty (pno) && !string.IsNullOrEmpty (ser) && !AppManager.Instance.DataProvider.CompanyConfig.OtherPno.Equals (pno)) {
							pnoSerKey = pno + "|" + ser;
						}
						string exp = getAttributeValue (childNode.Attributes, "exp");
						// Only the first ten characters are kept, so a date-time value is cut to
						// its yyyy-MM-dd part; dmf and adjustedExp are cut the same way.
						if (exp.Length > 10) {
							exp = exp.Substring (0, 10);
						}
						string adjustedExp = getAttributeValue (childNode.Attributes, "adjustedExp");
						if (adjustedExp.Length > 10) {
							adjustedExp = adjustedExp.Substring (0, 10);
						}
						bool notAccomplished = "Y".Equals (getAttributeValue (childNode.Attributes, "notAccomplished"));
						string ain = getAttributeValue (childNode.Attributes, "ain");
						string bid = getAttributeValue (childNode.Attributes, "bid");
						string partCharacteristicId = getAttributeValue (childNode.Attributes, "partCharacteristicId");
						Boolean matchCharacteristic = "Y".Equals (getAttributeValue (childNode.Attributes, "matchCharacteristic"));
						string expiringSubComponentDescription = getAttributeValue (childNode.Attributes, "expiringSubComponentDescription");
						// Blank or whitespace-only descriptions are stored as null rather than as
						// empty text.
						if (expiringSubComponentDescription.Trim ().Length == 0) {
							expiringSubComponentDescription = null;
						}
						string applicableLimitDescription = getAttributeValue (childNode.Attributes, "applicableLimitDescription");
						if (applicableLimitDescription.Trim ().Length == 0) {
							applicableLimitDescription = null;
						}
						string dmf = getAttributeValue (childNode.Attributes, "dmf");
						if (dmf.Length > 10) {
							dmf = dmf.Substring (0, 10);
						}
						string epc = getAttributeValue (childNode.Attributes, "epcHex");
						// EPC and tag text are upper-cased so that they match keys built the same
						// way in TagForHex and the tag maps.
						epc = epc.ToUpper ();
						string tag = childNode.InnerXml;
						tag = tag.ToUpper ();
						string eltemexType = getAttributeValue (childNode.Attributes, "eltemexType");
						string eltemexSubType = getAttributeValue (childNode.Attributes, "eltemexSubType");
						string displayField = getAttributeValue (childNode.Attributes, "displayField");
						int seq = 0;
						bool nonScanControl = "Y".Equals (getAttributeValue (childNode.Attributes, "nonScanControl"));
						// (-1, -1) marks a position with no GUI point; Y is read only when X is
						// present, and a missing or non-numeric Y then makes Int32.Parse throw.
						MyPoint tagMoveGuiPoint = new MyPoint (-1, -1);
						if (!String.IsNullOrEmpty (getAttributeValue (childNode.Attributes, "X"))) {
							int pointX = Int32.Parse (getAttributeValue (childNode.Attributes, "X"));
							int pointY = Int32.Parse (getAttributeValue (childNode.Attributes, "Y"));
							// X is shifted left and Y down by half a cell, both scaled. E.g.
							// X=100, Y=50, factor 1.06, cell width 20: x = 104*1.06 - 10*1.06 =
							// 99.64, giving 100; y = 47*1.06 + 10*1.06 = 60.42, giving 60 after
							// Convert.ToInt32 rounding.
							tagMoveGuiPoint = new MyPoint (Convert.ToInt32 ((pointX + 4) * AppManager.Instance.DataProvider.Aircraft.GuiScalingFactor - (AppManager.Instance.DataProvider.CompanyConfig.GuiCellWidth / 2 * AppManager.Instance.DataProvider.Aircraft.GuiScalingFactor)),
								Convert.ToInt32 ((pointY - 3) * AppManager.Instance.DataProvider.Aircraft.GuiScalingFactor + (AppManager.Instance.DataProvider.CompanyConfig.GuiCellWidth / 2 * AppManager.Instance.DataProvider.Aircraft.GuiScalingFactor)));
						}
						// A missing or non-numeric seq leaves the sequence at 0 instead of failing
						// the element.
						try {
							seq = Int32.Parse (getAttributeValue (childNode.Attributes, "seq"));
						} catch {
						}
						try {
							// Collects each distinct type|subtype pair once, in first-seen order.
							string eqTyp = eltemexType + "|" + eltemexSubType;
							if (!AppManager.Instance.DataProvider.ScanControlEqTypesSubTypes.Contains (eqTyp)) {
								AppManager.Instance.DataProvider.ScanControlEqTypesSubTypes.Add (eqTyp);
							}
							position = new EquipmentPosition (pld, seq, eltemexType, eltemexSubType);
							equipmentTag = new EquipmentTag (eltemexType, eltemexSubType, tag);
							partUid = new PartUid (pnoSerKey);
							// The position is recorded in order before any duplicate handling, so
							// a position that is later cleared still keeps its place in the upload
							// order used by writeXml.
							AppManager.Instance.DataProvider.OrderedPositions.Add (position);
							// zIndex grows by one for each rfid element across all areas, so it
							// follows document order.
							pa = new EquipmentPositionAttributes (displayField, scannedAreaType, area, nonScanControl, tagMoveGuiPoint, zIndex++, new TagWithEpc (eltemexType, eltemexSubType, tag, epc), partCharacteristicId, matchCharacteristic);
							AppManager.Instance.DataProvider.PositionAttributes.Add (position, pa);
							EltemexUtilShared.addToCounts (position, true, !nonScanControl);
							// Positions with no expected tag skip the tag and part maps and go
							// straight to TagInPosition at the end of the try block.
							if (!string.IsNullOrEmpty (tag)) {
								tagAttributes = new EquipmentTagAttributes (epc, pno, ser, exp, dmf, adjustedExp, notAccomplished, ain, expiringSubComponentDescription, applicableLimitDescription, bid);
								blankEquipmentTag = new EquipmentTag (eltemexType, eltemexSubType, string.Empty);
								blankPartUid = new PartUid (string.Empty, string.Empty);
								EquipmentPosition tempPosition = null;
								// A miss means this tag is seen for the first time in the file; a
								// hit leads to the duplicate-tag branch, where tempPosition is the
								// position that claimed it first.
								if (!AppManager.Instance.DataProvider.PositionForTag.TryGetValue (equipmentTag, out tempPosition)) {
									AppManager.Instance.DataProvider.TagAttributes.Add (equipmentTag, tagAttributes);
									if (!string.IsNullOrEmpty (epc)) {
										AppManager.Instance.DataProvider.TagForHex.Add (epc, equipmentTag);
									}
									AppManager.Instance.DataProvider.PositionForTag.Add (equipmentTag, position);
									if (nonScanControl) {
										EltemexUtilShared.NonScanControlItems += 1;
									}
									if (!string.IsNullOrEmpty (pnoSerKey)) {
										EquipmentPosition tempPos = null;
										EquipmentPosition duplicateLocationPos = null;
										// A hit means the same part/serial is already expected at
										// tempPos, even though the tag itself differs.
										if (AppManager.Instance.DataProvider.PositionForPart.TryGetValue (partUid, out tempPos)) {
											bool clearPositions = false;
											string errorMsg = string.Empty;
											// ClearedDuplicates is not emptied by this method, so
											// a pair the user already agreed to clear is handled
											// again without a prompt when the same file is
											// reloaded.
											if (AppManager.Instance.DataProvider.ClearedDuplicates.TryGetValue (position, out duplicateLocationPos) && duplicateLocationPos.Equals (tempPos)) {
												// Was already determined to be OK to proceed.
												clearPositions = true;
											} else {
												string positionOfTag = string.Empty;
												string positionOfDuplTag = string.Empty;
												// The sequence is shown only when either side is not
												// the first, e.g. P1 vs P2 when both are seq 1,
												// otherwise P1(2) vs P2(1).
												if (seq == 1 && tempPos.PldSequence == 1) {
													positionOfTag = pld;
													positionOfDuplTag = tempPos.Pld;
												} else {
													positionOfTag = pld + "(" + seq + ")";
													positionOfDuplTag = tempPos.Pld + "(" + tempPos.PldSequence + ")";
												}
												errorMsg = string.Format ("Loading expected part/serial {0}/{1} in {2} but already expected in {3}.", pno, ser, positionOfTag, positionOfDuplTag);
												string msg = string.Format ("{0}  Clear both locations and continue?", errorMsg);
												// Answering No leaves clearPositions false. The
												// throw below is caught at the end of the try block
												// and rethrown with the display field in front, so
												// the whole parse stops.
												var clearDuplicatePart = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly (act, msg, null, MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1);
												if (clearDuplicatePart == ViewResult.Yes) {
													AppManager.Instance.DataProvider.ClearedDuplicates.Add (position, tempPos);
													clearPositions = true;
												}
											}
											// Clearing undoes this position's new tag entries,
											// gives both positions a blank tag and part, and
											// removes every map entry of the tag first expected at
											// tempPos, so neither position expects a tag any more.
											if (clearPositions) {
												AppManager.Instance.DataProvider.TagAttributes.Remove (equipmentTag);
												pa.OriginalTagWithEpc = new TagWithEpc (eltemexType, eltemexSubType, string.Empty, string.Empty);
												AppManager.Instance.DataProvider.PositionAttributes [position] = pa;
												if (!string.IsNullOrEmpty (epc)) {
													AppManager.Instance.DataProvider.TagForHex.Remove (epc);
												}
												AppManager.Instance.DataProvider.PositionForTag.Remove (equipmentTag);
												AppManager.Instance.DataProvider.TagInPosition.Add (position, blankEquipmentTag);
												AppManager.Instance.DataProvider.PartInPosition [position] = blankPartUid;
												// Finds the tag that tempPos holds through
												// TagInPosition, so that its attributes, EPC entry
												// and part entry can be removed before the slot is
												// blanked.
												EquipmentTag garbageTag = AppManager.Instance.DataProvider.TagInPosition [tempPos];
												EquipmentTagAttributes garbageAttr = AppManager.Instance.DataProvider.TagAttributes [garbageTag];
												AppManager.Instance.DataProvider.TagInPosition [tempPos] = blankEquipmentTag;
												AppManager.Instance.DataProvider.PartInPosition [tempPos] = blankPartUid;
												pa = AppManager.Instance.DataProvider.PositionAttributes [tempPos];
												pa.OriginalTagWithEpc = new TagWithEpc (pa.OriginalTagWithEpc.EltemexType, pa.OriginalTagWithEpc.EltemexSubType, string.Empty, string.Empty);
												AppManager.Instance.DataProvider.PositionAttributes [tempPos] = pa;
												AppManager.Instance.DataProvider.TagAttributes.Remove (garbageTag);
												if (!string.IsNullOrEmpty (garbageAttr.EpcHex)) {
													AppManager.Instance.DataProvider.TagForHex.Remove (garbageAttr.EpcHex);
												}
												AppManager.Instance.DataProvider.PositionForTag.Remove (garbageTag);
												// The part entry is removed only when a key could
												// have been built for it, using the same rule as
												// when the part key was first built.
												if (!string.IsNullOrEmpty (garbageAttr.Pno) && !string.IsNullOrEmpty (garbageAttr.Ser) && !AppManager.Instance.DataProvider.CompanyConfig.OtherPno.Equals (garbageAttr.Pno)) {
													AppManager.Instance.DataProvider.PositionForPart.Remove (new PartUid (garbageAttr.Pno + "|" + garbageAttr.Ser));
												}
												// Skips the normal TagInPosition.Add at the end of
												// the try block, because this position has already
												// been given the blank tag.
												continue;
											} else {
												throw new Exception (errorMsg);
											}
										} else {
											AppManager.Instance.DataProvider.PositionForPart.Add (partUid, position);
											AppManager.Instance.DataProvider.PartInPosition.Add (position, partUid);
										}
									}
									blankEquipmentTag = null;
									blankPartUid = null;
									tempPosition = null;
								} else {
									bool clearPositions = false;
									string errorMsg = string.Empty;
									EquipmentPosition duplicateLocationPos = null;
									if (AppManager.Instance.DataProvider.ClearedDuplicates.TryGetValue (position, out duplicateLocationPos) && duplicateLocationPos.Equals (tempPosition)) {
										// Was already determined to be OK to proceed.
										clearPositions = true;
									} else {
										string positionOfTag = string.Empty;
										string positionOfDuplTag = string.Empty;
										if (seq == 1 && tempPosition.PldSequence == 1) {
											positionOfTag = pld;
											positionOfDuplTag = tempPosition.Pld;
										} else {
											positionOfTag = pld + "(" + seq + ")";
											positionOfDuplTag = tempPosition.Pld + "(" + tempPosition.PldSequence + ")";
										}
										errorMsg = string.Format ("Loading expected tag {0} in {1} but already expected in {2}.", tag, positionOfTag, positionOfDuplTag);
										string msg = string.Format ("{0}  Clear both locations and continue?", errorMsg);
										var clearDuplicateTag = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly (act, msg, null, MsgBoxButtons.YesNo, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1);
										if (clearDuplicateTag == ViewResult.Yes) {
											AppManager.Instance.DataProvider.ClearedDuplicates.Add (position, tempPosition);
											clearPositions = true;
										}
									}
									if (clearPositions) {
										// Both positions get blank tag and part entries; the
										// earlier position's stored tag is the same tag, found
										// again through TagInPosition.
										AppManager.Instance.DataProvider.TagInPosition.Add (position, blankEquipmentTag);
										pa.OriginalTagWithEpc = new TagWithEpc (eltemexType, eltemexSubType, string.Empty, string.Empty);
										AppManager.Instance.DataProvider.PositionAttributes [position] = pa;
										AppManager.Instance.DataProvider.PartInPosition.Add (position, blankPartUid);
										EquipmentTag garbageTag = AppManager.Instance.DataProvider.TagInPosition [tempPosition];
										EquipmentTagAttributes garbageAttr = AppManager.Instance.DataProvider.TagAttributes [garbageTag];
										AppManager.Instance.DataProvider.TagInPosition [tempPosition] = blankEquipmentTag;
										AppManager.Instance.DataProvider.PartInPosition [tempPosition] = blankPartUid;
										pa = AppManager.Instance.DataProvider.PositionAttributes [tempPosition];
										pa.OriginalTagWithEpc = new TagWithEpc (pa.OriginalTagWithEpc.EltemexType, pa.OriginalTagWithEpc.EltemexSubType, string.Empty, string.Empty);
										AppManager.Instance.DataProvider.PositionAttributes [tempPosition] = pa;
										AppManager.Instance.DataProvider.TagAttributes.Remove (garbageTag);
										if (!string.IsNullOrEmpty (garbageAttr.EpcHex)) {
											AppManager.Instance.DataProvider.TagForHex.Remove (garbageAttr.EpcHex);
										}
										// Removing the PositionForTag entry frees the tag, so a
										// third occurrence of it later in the file is treated as a
										// first sighting.
										AppManager.Instance.DataProvider.PositionForTag.Remove (garbageTag);
										if (!string.IsNullOrEmpty (garbageAttr.Pno) && !string.IsNullOrEmpty (garbageAttr.Ser) && !AppManager.Instance.DataProvider.CompanyConfig.OtherPno.Equals (garbageAttr.Pno)) {
											AppManager.Instance.DataProvider.PositionForPart.Remove (new PartUid (garbageAttr.Pno + "|" + garbageAttr.Ser));
										}
										continue;
									} else {
										throw new Exception (errorMsg);
									}
								}
							}
							// Normal path: the position is linked to its expected tag, or to an
							// empty-tag key when none was given.
							AppManager.Instance.DataProvider.TagInPosition.Add (position, equipmentTag);
						} catch (Exception e) {
							// Any failure for this element, including a declined duplicate prompt,
							// ends the whole parse with the element's display field added to the
							// message.
							throw new Exception ("Error processing " + displayField + " : " + e.Message);
						}
						epc = null;
						eltemexType = null;
						eltemexSubType = null;
						displayField = null;
					}
					scannedAreaType = null;
					area = null;
				}
			}
		}

		/// <summary>
		/// Builds the upload document from the parsed positions and the scannedTags map keyed by
		/// position. Errors while saving go to errorMsg; errors raised before that propagate, and
		/// errorMsg is left unchanged when the save succeeds.
		/// </summary>
		public static void writeXml (string xmlUploadFile, Dictionary<EquipmentPosition, EltemexReadTag> scannedTags, ref string errorMsg)
		{
			// Version throws on a malformed ServerVersion string. Despite the names, both flags
			// are true when the version is equal or higher; e.g. "6.4.1" sets the 6.2.0 flag but
			// not the 6.5.0 one.
			Version serverVersion = new Version (AppManager.Instance.DataProvider.CompanyConfig.ServerVersion);
			Version version620 = new Version ("6.2.0");
			Boolean isGreaterThan620 = serverVersion.CompareTo (version620) >= 0;
			Version version650 = new Version ("6.5.0");
			Boolean isGreaterThan650 = serverVersion.CompareTo (version650) >= 0;
			XmlDocument xmlDoc = new XmlDocument ();

			XmlElement scControlNode;
			// The root element is named by the server version; every element created below uses
			// the same upload namespace.
			if (isGreaterThan620) {
				scControlNode = xmlDoc.CreateElement ("handheldUpload", uploadNamespace);
			} else {
				scControlNode = xmlDoc.CreateElement ("scanControlEltemex", uploadNamespace);
			}
			xmlDoc.AppendChild (scControlNode);

			if (!String.IsNullOrEmpty (AppManager.Instance.DataProvider.Aircraft.TraceId)) {
				createXmlAttribute (xmlDoc, scControlNode, "traceId", AppManager.Instance.DataProvider.Aircraft.TraceId);
			}
			createXmlAttribute (xmlDoc, scControlNode, "companyCode", AppManager.Instance.DataProvider.CompanyConfig.CompanyCode);
			createXmlAttribute (xmlDoc, scControlNode, "reg", AppManager.Instance.DataProvider.Aircraft.Reg);
			createXmlAttribute (xmlDoc, scControlNode, "mechanic", AppManager.Instance.DataProvider.Aircraft.Mechanic);
			createXmlAttribute (xmlDoc, scControlNode, "checkDateTime", AppManager.Instance.DataProvider.Aircraft.CheckDateTime);
			createXmlAttribute (xmlDoc, scControlNode, "scanControlId", AppManager.Instance.DataProvider.Aircraft.ScanControlId);
			createXmlAttribute (xmlDoc, scControlNode, "operation", AppManager.Instance.DataProvider.Aircraft.Operation);
			createXmlAttribute (xmlDoc, scControlNode, "serverDateTime", AppManager.Instance.DataProvider.Aircraft.ServerDateTime);
			// A blank last action is replaced with NonRfidCheck in the shared Aircraft state
			// itself, not just in the output.
			if (AppManager.Instance.DataProvider.Aircraft.LastHandheldAction.Trim ().Length == 0) {
				AppManager.Instance.DataProvider.Aircraft.LastHandheldAction = "NonRfidCheck";
			}
			createXmlAttribute (xmlDoc, scControlNode, "lastHandheldAction", AppManager.Instance.DataProvider.Aircraft.LastHandheldAction);
			if (!string.IsNullOrEmpty (AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser)) {
				createXmlAttribute (xmlDoc, scControlNode, "scanCertificationUser", AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser);
			}
			// From 6.5.0 on, scanCertificationPin is always written, as an empty attribute when no
			// PIN was entered.
			if (isGreaterThan650) {
				if (!string.IsNullOrEmpty (AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin)) {
					createXmlAttribute (xmlDoc, scControlNode, "scanCertificationPin", AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin);
				} else {
					createXmlAttribute (xmlDoc, scControlNode, "scanCertificationPin", string.Empty);
				}
				createXmlAttribute (xmlDoc, scControlNode, "totalEquipment", AppManager.Instance.Settings.SelectedScanControlTotalEquipment.ToString ());
			}
			createXmlAttribute (xmlDoc, scControlNode, "deviceType", AppManager.Instance.Settings.DeviceType);
			createXmlAttribute (xmlDoc, scControlNode, "deviceUid", AppManager.Instance.Settings.DeviceUid);
			// Free-text values (device name, station, feedback) are URL path encoded, e.g. a space
			// becomes %20.
			createXmlAttribute (xmlDoc, scControlNode, "deviceName", HttpUtility.UrlPathEncode (AppManager.Instance.Settings.DeviceName));
			createXmlAttribute (xmlDoc, scControlNode, "deviceOsVersion", AppManager.Instance.Settings.DeviceOsVersion);
			createXmlAttribute (xmlDoc, scControlNode, "deviceStation", HttpUtility.UrlPathEncode (AppManager.Instance.Settings.DeviceStation));
			if (isGreaterThan620) {
				createXmlAttribute (xmlDoc, scControlNode, "deviceAppVersion", "6.5.2");
			}
			createXmlAttribute (xmlDoc, scControlNode, "ain", AppManager.Instance.DataProvider.Aircraft.Ain);
			// A negative warning percentage turns off the whole missing-tags block; the percentage
			// itself is sent only to servers below 6.2.0.
			if (AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage >= 0) {
				if (!isGreaterThan620) {
					createXmlAttribute (xmlDoc, scControlNode, "missingTagsWarnPercent", AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage.ToString ());
				}
				if (AppManager.Instance.DataProvider.Aircraft.MissingTagsConfirmed) {
					createXmlAttribute (xmlDoc, scControlNode, "missingTagsConfirmed", "Y");
					createXmlAttribute (xmlDoc, scControlNode, "missingTagsPercent", AppManager.Instance.DataProvider.Aircraft.MissingTagsPercentage);
					createXmlAttribute (xmlDoc, scControlNode, "missingTagsPassword", AppManager.Instance.DataProvider.Aircraft.MissingTagsPassword);
				}
			}
			string userFeedbackKey = EltemexUtilShared.buildUserFeedbackKey (AppManager.Instance.DataProvider.Aircraft.Reg, AppManager.Instance.DataProvider.Aircraft.ScanControlId);
			if (AppManager.Instance.DataProvider.UserFeedbacks.ContainsKey (userFeedbackKey)) {
				createXmlAttribute (xmlDoc, scControlNode, "userFeedbackText", HttpUtility.UrlPathEncode (AppManager.Instance.DataProvider.UserFeedbacks [userFeedbackKey].ToString ()));
			}

			// Scan-only mode applies only when the last action is Scan and the server is 6.2.0 or
			// higher: positions whose action is S then carry no part details, and unscanned
			// positions are still uploaded with action N.
			Boolean uploadDefaultValues = true;
			if ("Scan".Equals (AppManager.Instance.DataProvider.Aircraft.LastHandheldAction) && isGreaterThan620) {
				uploadDefaultValues = false;
			}
			EquipmentPositionAttributes currPos;
			string currAreaType = string.Empty;
			XmlElement areaNode = null;
			// Positions are written in parse order, and a new area element starts whenever the
			// area type differs from the previous position's. Area types A, A, B, A give three
			// area elements, not two.
			foreach (EquipmentPosition n in AppManager.Instance.DataProvider.OrderedPositions) {
				if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue (n, out currPos)) {
					if (!currPos.AreaType.Equals (currAreaType)) {
						currAreaType = currPos.AreaType;
						areaNode = xmlDoc.CreateElement ("area", uploadNamespace);
						scControlNode.AppendChild (areaNode);
						createXmlAttribute (xmlDoc, areaNode, "type", currAreaType);
					}

					EltemexReadTag t = null;
					if (scannedTags.TryGetValue (n, out t)) {
						// A damaged tag that was checked by hand has its epcHex sent empty, and
						// for servers below 6.2.0 its rfid text as well.
						Boolean samePartAndSn = (t.TagDamaged && t.ScanItemManuallyChecked);
						XmlElement rfidNode = xmlDoc.CreateElement ("rfid", uploadNamespace);
						areaNode.AppendChild (rfidNode);
						createXmlAttribute (xmlDoc, rfidNode, "pld", n.Pld);
						if (uploadDefaultValues || !t.Action.Equals ("S")) {
							createXmlAttribute (xmlDoc, rfidNode, "pno", t.Pno);
							createXmlAttribute (xmlDoc, rfidNode, "ser", t.Ser);
							// The sentinel date is uploaded as an empty value; dmf, limit dates
							// and sub-component dates get the same treatment.
							if (t.Exp.Equals ("1901-01-01")) {
								createXmlAttribute (xmlDoc, rfidNode, "exp", "");
							} else {
								createXmlAttribute (xmlDoc, rfidNode, "exp", t.Exp);
							}
							if (t.Dmf.Equals ("1901-01-01")) {
								createXmlAttribute (xmlDoc, rfidNode, "dmf", "");
							} else {
								createXmlAttribute (xmlDoc, rfidNode, "dmf", t.Dmf);
							}
							createXmlAttribute (xmlDoc, rfidNode, "tagOff", t.TagOff);
							if (t.TagDamaged) {
								createXmlAttribute (xmlDoc, rfidNode, "replacedDamagedTag", "Y");
							}
							if (t.SwapConfirmed) {
								createXmlAttribute (xmlDoc, rfidNode, "swapConfirmed", "Y");
							}
							if (t.ScanItemManuallyChecked) {
								createXmlAttribute (xmlDoc, rfidNode, "secureLocManuallyChecked", "Y");
							}
						}
						createXmlAttribute (xmlDoc, rfidNode, "eltemexType", t.EltemexType);
						createXmlAttribute (xmlDoc, rfidNode, "eltemexSubType", t.EltemexSubType);
						createXmlAttribute (xmlDoc, rfidNode, "seq", n.PldSequence.ToString ());
						createXmlAttribute (xmlDoc, rfidNode, "ain", t.Ain);
						createXmlAttribute (xmlDoc, rfidNode, "bid", t.Bid);
						// An EPC containing '^' is uploaded with an empty epcHex.
						int multipleTagsIndex = t.Epc.IndexOf ('^');
						if (multipleTagsIndex > -1 | samePartAndSn) {
							createXmlAttribute (xmlDoc, rfidNode, "epcHex", string.Empty);
						} else {
							createXmlAttribute (xmlDoc, rfidNode, "epcHex", t.Epc);
						}
						// From 6.2.0 on, the tag goes out as a tagId attribute with an action;
						// older servers receive it as the rfid element's inner XML instead.
						if (isGreaterThan620) {
							createXmlAttribute (xmlDoc, rfidNode, "action", t.Action);
							createXmlAttribute (xmlDoc, rfidNode, "tagId", t.Tag);
						} else {
							if (samePartAndSn || t.ScanItemManuallyChecked) {
								rfidNode.InnerXml = string.Empty;
							} else {
								rfidNode.InnerXml = t.Tag;
							}
						}
						// Limits and sub-components, each with its own nested limits, are sent
						// only to 6.2.0+ servers and only for actions other than S.
						if (isGreaterThan620 && !t.Action.Equals ("S")) {
							if (t.Limits != null && t.Limits.Count > 0) {
								XmlElement limitsNode = xmlDoc.CreateElement ("limits", uploadNamespace);
								rfidNode.AppendChild (limitsNode);
								foreach (KeyValuePair<int, LimitDetail> limitDetail in t.Limits) {
									XmlElement limitNode = xmlDoc.CreateElement ("limit", uploadNamespace);
									limitsNode.AppendChild (limitNode);
									createXmlAttribute (xmlDoc, limitNode, "limitTypeId", limitDetail.Value.LimitId.ToString ());
									if (limitDetail.Value.LimitDate.Equals ("1901-01-01")) {
										createXmlAttribute (xmlDoc, limitNode, "limitDate", "");
									} else {
										createXmlAttribute (xmlDoc, limitNode, "limitDate", limitDetail.Value.LimitDate);
									}
								}
							}
							if (t.SubComponents != null && t.SubComponents.Count > 0) {
								XmlElement subComponentsNode = xmlDoc.CreateElement ("subComponents", uploadNamespace);
								rfidNode.AppendChild (subComponentsNode);
								foreach (KeyValuePair<int, SubComponentDetails> subComponentsDetail in t.SubComponents) {
									XmlElement subComponentNode = xmlDoc.CreateElement ("subComponent", uploadNamespace);
									subComponentsNode.AppendChild (subComponentNode);
									createXmlAttribute (xmlDoc, subComponentNode, "partBomId", subComponentsDetail.Value.SubComponentId.ToString ());
									createXmlAttribute (xmlDoc, subComponentNode, "occurrence", subComponentsDetail.Value.Occurrence.ToString ());
									createXmlAttribute (xmlDoc, subComponentNode, "pno", subComponentsDetail.Value.Pno);
									createXmlAttribute (xmlDoc, subComponentNode, "ser", subComponentsDetail.Value.Ser);
									if (subComponentsDetail.Value.Dmf.Equals ("1901-01-01")) {
										createXmlAttribute (xmlDoc, subComponentNode, "dmf", "");
									} else {
										createXmlAttribute (xmlDoc, subComponentNode, "dmf", subComponentsDetail.Value.Dmf);
									}
									if (subComponentsDetail.Value.Exp.Equals ("1901-01-01")) {
										createXmlAttribute (xmlDoc, subComponentNode, "exp", "");
									} else {
										createXmlAttribute (xmlDoc, subComponentNode, "exp", subComponentsDetail.Value.Exp);
									}
									if (subComponentsDetail.Value.Limits != null && subComponentsDetail.Value.Limits.Count > 0) {
										XmlElement limitsNode = xmlDoc.CreateElement ("limits", uploadNamespace);
										subComponentNode.AppendChild (limitsNode);
										foreach (KeyValuePair<int, LimitDetail> limitDetail in subComponentsDetail.Value.Limits) {
											XmlElement limitNode = xmlDoc.CreateElement ("limit", uploadNamespace);
											limitsNode.AppendChild (limitNode);
											createXmlAttribute (xmlDoc, limitNode, "limitTypeId", limitDetail.Value.LimitId.ToString ());
											if (limitDetail.Value.LimitDate.Equals ("1901-01-01")) {
												createXmlAttribute (xmlDoc, limitNode, "limitDate", "");
											} else {
												createXmlAttribute (xmlDoc, limitNode, "limitDate", limitDetail.Value.LimitDate);
											}
										}
									}
								}
							}
						}
					} else {
						// Unscanned positions appear only in scan-only mode, where they report
						// their originally expected tag and EPC with action N; otherwise they are
						// left out of the upload.
						if (!uploadDefaultValues) {
							EquipmentPositionAttributes ee;
							// Save off Default positions
							if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue (n, out ee)) {
								XmlElement rfidNode = xmlDoc.CreateElement ("rfid", uploadNamespace);
								areaNode.AppendChild (rfidNode);
								createXmlAttribute (xmlDoc, rfidNode, "pld", n.Pld);
								createXmlAttribute (xmlDoc, rfidNode, "eltemexType", n.EltemexType);
								createXmlAttribute (xmlDoc, rfidNode, "eltemexSubType", n.EltemexSubType);
								createXmlAttribute (xmlDoc, rfidNode, "seq", n.PldSequence.ToString ());
								createXmlAttribute (xmlDoc, rfidNode, "epcHex", ee.OriginalTagWithEpc.TagEpc);
								createXmlAttribute (xmlDoc, rfidNode, "action", "N");
								createXmlAttribute (xmlDoc, rfidNode, "tagId", ee.OriginalTagWithEpc.TagId);
							}
						}
					}
				}
			}
			// Any existing upload file is deleted before the new one is written.
			EltemexUtil.deleteFile (xmlUploadFile);
			// Create the XmlWriter object and write some content.
			XmlWriterSettings settings = new XmlWriterSettings ();
			// CloseOutput makes disposing the writer close the file stream as well.
			settings.CloseOutput = true;
			settings.Indent = true;
			try {
				using (XmlWriter writer = XmlWriter.Create (xmlUploadFile, settings)) {
					xmlDoc.Save (writer);
				}
			} catch (Exception se) {
				errorMsg = "An error occurred while saving the file: " + se.Message;
			}
		}
	}
}
