/*
 * Loads server XML files into the shared data held by AppManager.Instance.DataProvider and
 * AppManager.Instance.Settings: company configuration, equipment types with their sub types, part
 * lists with limits and bills of materials, scan controls, scan certification and upload polling
 * results. Each loader opens its file with external resolution turned off, walks elements by
 * position or by name, and reads attributes through getAttributeValue, which turns a missing
 * attribute into an empty string. Several loaders depend on each other's output: parseConfigXml
 * fills CompanyConfig values that readEquipmentTypesXml and readPartsXml fall back on, and
 * readPartsXml sets flags on the types and sub types that readEquipmentTypesXml created. So the
 * usual order is config, then equipment types, then parts. Most loaders clear their target
 * collections first, so a load that throws part way leaves them partly filled.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using System.IO;

using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;

namespace EmCheck {
    /// <summary>
    /// Static helpers for reading server XML into DataProvider collections and CompanyConfig; the
    /// class holds no state of its own.
    /// </summary>
    public class GenericXmlHandler  {

        public GenericXmlHandler() {
        }

        /// <summary>
        /// Creates an attribute named key through xdoc and attaches it to element. xdoc must be the
        /// document that owns element, and SetAttributeNode replaces any attribute of the same name
        /// that element already has.
        /// </summary>
        public static void createXmlAttribute(XmlDocument xdoc, XmlElement element, String key, String value) {
            XmlAttribute newAttr = xdoc.CreateAttribute(key);
            newAttr.InnerText = value;
            element.SetAttributeNode(newAttr);
        }

        /// <summary>
        /// Returns the attribute's text, or an empty string when it cannot be read. A missing
        /// attribute makes data[key] null, and a node with no attribute collection (such as a text
        /// or comment node) makes data null. Either case throws inside the try and falls back to
        /// "". So callers can call Equals, ToUpper or Trim on the result without a null check.
        /// </summary>
        public static String getAttributeValue(XmlAttributeCollection data, String key) {
            String val = "";
            try {
                val = data[key].Value;
            } catch (Exception) {
                //Missing attribute, return empty string
            }

            return val;
        }

        /// <summary>
        /// Builds the part pick lists and part details from a file laid out as root, then type
        /// elements (code), then sub type elements (code), then part elements (pno and other
        /// attributes) with optional partLimits and partBoms children. Each sub type gets one list
        /// in PartsList under the key "type|subtype", and each part gets its detail in Parts under
        /// an EquipmentPart of type, sub type and pno. It writes to existing EquipmentTypes and
        /// EquipmentSubTypes entries, so readEquipmentTypesXml must run first. It also reads
        /// CompanyConfig, so parseConfigXml must run before it.
        /// </summary>
        public static void readPartsXml(String xmlFile) {
            XmlDocument doc = new XmlDocument();
            // With no resolver, Load fetches no external resources such as DTDs or external
            // entities.
            doc.XmlResolver = null;
            doc.Load(xmlFile);

            // Index 0 is expected to be the XML declaration and index 1 the root element.
            // Whitespace nodes are dropped by default (PreserveWhitespace is false), so the root's
            // ChildNodes are the type elements.
            XmlNodeList eqList = doc.ChildNodes[1].ChildNodes;
            Part newPart = null;
            PartDetail newDetail = null;

            XmlNodeList subTypeList;
            List<Part> partsList;
            string id, sid;

            // Both collections are cleared before parsing. If a later int.Parse or ParseExact
            // throws, they are left holding only the entries added before the failure.
            AppManager.Instance.DataProvider.PartsList.Clear();
            AppManager.Instance.DataProvider.Parts.Clear();

            foreach (XmlNode nItem in eqList) {
                id = getAttributeValue(nItem.Attributes, "code");
                subTypeList = nItem.ChildNodes;
                foreach (XmlNode sItem in subTypeList) {
                    sid = getAttributeValue(sItem.Attributes, "code");
                    partsList = new List<Part>();
                    // The key "id|sid" matches the EquipmentSubTypes key built by
                    // readEquipmentTypesXml, so lookups can move between the two. The list is
                    // registered before it is filled, so the same list object receives the parts,
                    // separators and OTHER entries added below.
                    AppManager.Instance.DataProvider.PartsList.Add(id + "|" + sid, partsList);
                    foreach (XmlNode pItem in sItem.ChildNodes) {
                        newPart = new Part();
                        newDetail = new PartDetail();
                        // The part number serves three purposes: detail Pno, list IdKey and list
                        // DisplayValue. IdKey and Pno must agree, because the separator pass below
                        // finds details again through EquipmentPart(id, sid, IdKey).
                        newDetail.Pno = getAttributeValue(pItem.Attributes, "pno");

                        newPart.IdKey = getAttributeValue(pItem.Attributes, "pno");

                        //live,month,supplierRfidTaggedFromDMF are not used on Android, but need to be populated
                        //for eqmDataList (comparisons), EltemexDataActivity.onActivityResult() method
                        if (!String.IsNullOrEmpty(getAttributeValue(pItem.Attributes, "life"))) {
                            // Parsed only when present; an empty attribute leaves Life at the
                            // PartDetail default. A non-numeric value throws FormatException and
                            // stops the whole load.
                            newDetail.Life = int.Parse(getAttributeValue(pItem.Attributes, "life"));
                        }
                        if (!String.IsNullOrEmpty(getAttributeValue(pItem.Attributes, "month"))) {
                            newDetail.Month = int.Parse(getAttributeValue(pItem.Attributes, "month"));
                        }

                        newPart.DisplayValue = getAttributeValue(pItem.Attributes, "pno");


                        // Only an exact "Y" gives true; "y" or any other non-empty text gives
                        // false, and a missing attribute leaves the property unchanged.
                        if (!String.IsNullOrEmpty(getAttributeValue(pItem.Attributes, "isSupplierTagged"))) {
                            newDetail.IsSupplierRfidTagged = getAttributeValue(pItem.Attributes, "isSupplierTagged").Equals("Y");
                        }

                        if (!String.IsNullOrEmpty(getAttributeValue(pItem.Attributes, "supplierRfidTaggedFromDMF"))) {
                            // A missing date is stored as 0001-01-01, the DateTime minimum, so the
                            // property always holds a value; a present date must match yyyy-MM-dd
                            // exactly or ParseExact throws.
                            newDetail.SupplierRfidTaggedFromDMF = DateTime.ParseExact(getAttributeValue(pItem.Attributes, "supplierRfidTaggedFromDMF"), "yyyy-MM-dd", CultureInfo.CurrentCulture);
                        } else {
                            newDetail.SupplierRfidTaggedFromDMF = DateTime.ParseExact("0001-01-01", "yyyy-MM-dd", CultureInfo.CurrentCulture);
                        }
                        newPart.PartCharacteristicId = getAttributeValue(pItem.Attributes, "partCharacteristicId");

                        // A part counts as approved unless the attribute is present and not
                        // exactly "Y". For example, a missing attribute gives true, "Y" gives
                        // true, and "N" or "y" gives false. The list entry and the detail get the
                        // same value.
                        if (!String.IsNullOrEmpty(getAttributeValue(pItem.Attributes, "approved"))) {
                            newDetail.Approved = getAttributeValue(pItem.Attributes, "approved").Equals("Y");
                            newPart.Approved = getAttributeValue(pItem.Attributes, "approved").Equals("Y");
                        } else {
                            newDetail.Approved = true;
                            newPart.Approved = true;
                        }

                        // Every detail gets a dictionary, even when it is empty, so consumers can
                        // read PartLimits without a null check.
                        newDetail.PartLimits = new Dictionary<int, PartLimitDetail>();

                        // SelectNodes("partLimits") matches direct children with that name, and
                        // only the first match's children are read below.
                        XmlNodeList partLimitList = pItem.SelectNodes("partLimits");

                        if (partLimitList != null && partLimitList.Count > 0) {
                            EquipmentType eType = null;
                            EquipmentSubType eSubType = null;

                            //Set HasPartsWithLimits on currently selected EquipmentType
                            if (AppManager.Instance.DataProvider.EquipmentTypes.TryGetValue(id, out eType)) { //id = EltemexType
                                // A single part with limits is enough to mark its type and sub
                                // type. A type or sub type missing from the dictionaries is
                                // silently skipped.
                                eType.HasPartsWithLimits = true;
                            }
                            //Set HasPartsWithLimits on currently selected EquipmentSubType
                            if (AppManager.Instance.DataProvider.EquipmentSubTypes.TryGetValue(id + "|" + sid, out eSubType)) { //id = EltemexType
                                eSubType.HasPartsWithLimits = true;                                                                  //sid = EltemexSubType     
                            }


                            // Each child of partLimits becomes one PartLimitDetail. An attribute
                            // that is absent keeps the value a new PartLimitDetail starts with.
                            foreach (XmlNode lItem in partLimitList[0].ChildNodes) {
                                var plDtl = new PartLimitDetail();
                                if (!String.IsNullOrEmpty(getAttributeValue(lItem.Attributes, "seq"))) {
                                    int plSeq = int.Parse(getAttributeValue(lItem.Attributes, "seq"));
                                }

                                if (!String.IsNullOrEmpty(getAttributeValue(lItem.Attributes, "limitTypeId"))) {
                                    plDtl.LimitId = int.Parse(getAttributeValue(lItem.Attributes, "limitTypeId"));
                                }

                                if (!String.IsNullOrEmpty(getAttributeValue(lItem.Attributes, "life"))) {
                                    plDtl.Life = int.Parse(getAttributeValue(lItem.Attributes, "life"));
                                }

                                if (!String.IsNullOrEmpty(getAttributeValue(lItem.Attributes, "month"))) {
                                    plDtl.Month = int.Parse(getAttributeValue(lItem.Attributes, "month"));
                                }
                                plDtl.Description = getAttributeValue(lItem.Attributes, "description");
                                plDtl.NextOrLast = getAttributeValue(lItem.Attributes, "lastNextDate");
                                plDtl.Tei = getAttributeValue(lItem.Attributes, "tei");
                                plDtl.DateFormat = getAttributeValue(lItem.Attributes, "dateEntryType");

                                // These two flags accept "Y" in either case because of ToUpper,
                                // unlike the case-sensitive "Y" checks on part attributes above.
                                plDtl.RequiredLimit = (getAttributeValue(lItem.Attributes, "requiredLimit").ToUpper().Equals("Y"));
                                plDtl.DefaultToToday = (getAttributeValue(lItem.Attributes, "defaultToToday").ToUpper().Equals("Y"));

                                // The dictionary is keyed by limit type, so two limits with the
                                // same limitTypeId (or two without one) make Add throw
                                // ArgumentException and stop the load.
                                newDetail.PartLimits.Add(plDtl.LimitId, plDtl);
                            }


                        }


                        //Parts BoM / Assemblies
                        newDetail.SubComponents = new Dictionary<int, PartSubComponentDetail>();

                        // As with partLimits, only the first partBoms child is read. Its presence
                        // marks the part as having a BOM, and its type and sub type as assemblies.
                        XmlNodeList bomsList = pItem.SelectNodes("partBoms");

                        if (bomsList != null && bomsList.Count > 0) {
                            // HasBom is true as soon as a partBoms element exists, even if that
                            // element has no children.
                            newPart.HasBom = true;

                            EquipmentType eType = null;
                            EquipmentSubType eSubType = null;

                            //Set IsAssembly on currently selected EquipmentType
                            if (AppManager.Instance.DataProvider.EquipmentTypes.TryGetValue(id, out eType)) { //id = EltemexType
                                eType.IsAssembly = true;
                            }
                            //Set IsAssembly on currently selected EquipmentSubType
                            if (AppManager.Instance.DataProvider.EquipmentSubTypes.TryGetValue(id + "|" + sid, out eSubType)) { //id = EltemexType
                                eSubType.IsAssembly = true;                                                                  //sid = EltemexSubType     
                            }

                            // Each BOM child becomes a PartSubComponentDetail that points at
                            // another part through its type, sub type and pno.
                            foreach (XmlNode bomItem in bomsList[0].ChildNodes) {
                                var pScDetail = new PartSubComponentDetail();

                                if (!String.IsNullOrEmpty(getAttributeValue(bomItem.Attributes, "seq"))) {
                                    int bomSeq = int.Parse(getAttributeValue(bomItem.Attributes, "seq"));
                                }

                                if (!String.IsNullOrEmpty(getAttributeValue(bomItem.Attributes, "partBomId"))) {
                                    // SubComponentId is the dictionary key below. A missing
                                    // partBomId leaves it at the new object's default, and
                                    // repeated ids make Add throw.
                                    pScDetail.SubComponentId = int.Parse(getAttributeValue(bomItem.Attributes, "partBomId"));
                                }

                                if (!String.IsNullOrEmpty(getAttributeValue(bomItem.Attributes, "qty"))) {
                                    pScDetail.Qty = int.Parse(getAttributeValue(bomItem.Attributes, "qty"));
                                }

                                pScDetail.EltemexType = getAttributeValue(bomItem.Attributes, "eltemexType");
                                pScDetail.EltemexSubType = getAttributeValue(bomItem.Attributes, "eltemexSubType");
                                pScDetail.Pno = getAttributeValue(bomItem.Attributes, "pno");

                                // Duplicate SubComponentId values throw ArgumentException here,
                                // because SubComponents is a Dictionary.
                                newDetail.SubComponents.Add(pScDetail.SubComponentId, pScDetail);

                            }

                        } else {
                            newPart.HasBom = false;
                        }


                        // The list entry and the detail are stored in separate collections and
                        // joined only by id, sid and part number.
                        partsList.Add(newPart);
                        // Parts is keyed by type, sub type and part number, so the same pno may
                        // appear under different sub types.
                        AppManager.Instance.DataProvider.Parts.Add(new EquipmentPart(id, sid, newDetail.Pno), newDetail);
                    }

                    //Insert '--' as separator if needed
                    int lastLife = -1;
                    PartDetail pd;
                    // Inserts a "---" entry wherever total life in months changes between
                    // neighbouring parts, in file order (the list is not sorted). For example,
                    // with lives 12, 12, 24: at i=2 the value 24 differs from 12, so a separator
                    // goes in at index 2 and the list becomes 12, 12, ---, 24. The loop then moves
                    // to i=3, which is the same 24 part shifted right. Its life equals lastLife,
                    // so no second separator is added.
                    for (int i = 0; i < partsList.Count; i++) {
                        if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(id, sid, partsList[i].IdKey), out pd)) {

                            // Years and months are combined into one month count, so 1 year 6
                            // months (18) and 0 years 18 months (18) count as the same life.
                            int life = (pd.Life * 12) + pd.Month;
                            if (lastLife != -1 && lastLife != life) {
                                newPart = new Part();
                                newPart.IdKey = "---";
                                newPart.DisplayValue = String.Empty;
                                newPart.Approved = true;
                                newPart.HasBom = false;
                                // Inserting at i pushes the current part to i+1, where the next
                                // iteration reaches it again with lastLife already set to its own
                                // life.
                                partsList.Insert(i, newPart);
                            }
                            lastLife = life;
                        }

                    }

                    // When the company allows a free-entry part number, every sub type list ends
                    // with a separator and then an entry whose IdKey and label are
                    // CompanyConfig.OtherPno. That value comes from parseConfigXml.
                    if (AppManager.Instance.DataProvider.CompanyConfig.AllowOtherPno) {
                        newPart = new Part();
                        newPart.IdKey = "---";
                        newPart.DisplayValue = String.Empty;
                        newPart.Approved = true;
                        newPart.HasBom = false;
                        partsList.Add(newPart);

                        // and 'OTHER'
                        newPart = new Part();
                        newPart.IdKey = AppManager.Instance.DataProvider.CompanyConfig.OtherPno;
                        newPart.DisplayValue = AppManager.Instance.DataProvider.CompanyConfig.OtherPno;
                        newPart.Approved = true;
                        newPart.HasBom = false;
                        partsList.Add(newPart);
                    }

                }
            }

        }


        /// <summary>
        /// Rebuilds the equipment type and sub type dictionaries from a file laid out as root, then
        /// type elements, each optionally holding one container element whose children are the sub
        /// types. Flag attributes become booleans, mostly by an exact "Y" match. Missing date entry
        /// types and tag off settings fall back to CompanyConfig, so parseConfigXml must run first.
        /// The IsAssembly and HasPartsWithLimits flags start at false here and are raised later by
        /// readPartsXml.
        /// </summary>
        public static void readEquipmentTypesXml(String xmlFile) {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFile);

            // Expects the declaration at index 0 and the root element at index 1, the same layout
            // readPartsXml expects.
            XmlNodeList eqList = doc.ChildNodes[1].ChildNodes;
            EquipmentType eqType = null;
            EquipmentSubType eqSubTypeItem = null;

            // All three collections are cleared before parsing, so a second call replaces the
            // previous data rather than merging with it.
            AppManager.Instance.DataProvider.EquipmentTypes.Clear();
            AppManager.Instance.DataProvider.EquipmentSubTypes.Clear();
            AppManager.Instance.DataProvider.EquipmentSubTypesList.Clear();

            foreach (XmlNode nItem in eqList) {
                eqType = new EquipmentType();
                eqType.IdKey = getAttributeValue(nItem.Attributes, "code");
                eqType.DisplayValue = getAttributeValue(nItem.Attributes, "name");
                // Each boolean setting is true only for an exact "Y". A missing attribute reads as
                // "" and gives false.
                eqType.Emcheck = getAttributeValue(nItem.Attributes, "emcheck").Equals("Y");
                eqType.Emsecure = getAttributeValue(nItem.Attributes, "emsecure").Equals("Y");
                //Setting for entry of date manufactured and/or date expired
                eqType.AllowDmfEntry = getAttributeValue(nItem.Attributes, "allowEntryDMF").Equals("Y");
                // DMF and EXP entry are independent flags, so a type may allow either, both or
                // neither.
                eqType.AllowExpEntry = getAttributeValue(nItem.Attributes, "allowEntryEXP").Equals("Y");
                //Setting for part lives of this type is unlimited
                eqType.UnlimitedLife = getAttributeValue(nItem.Attributes, "unlimitedLife").Equals("Y");
                //Setting for enabling equipment sub types of this type
                eqType.EquipmentSubTypesEnabled = getAttributeValue(nItem.Attributes, "eltemexSubTypeEnabled").Equals("Y");
                //Setting for filtering proximate scanned parts for this type
                eqType.UseFilterOnProximateScan = getAttributeValue(nItem.Attributes, "filterProximityScan").Equals("Y");
                //Setting for including cage code in RFID scan of this type
                eqType.UseCageCodeOnScan = getAttributeValue(nItem.Attributes, "useCageCodeOnScan").Equals("Y");
                //Setting for enable or disable locate button on the ElteMex data screen for this type
                eqType.EnableTagLocate = !getAttributeValue(nItem.Attributes, "enableTagLocate").Equals("N");

                //Equipment Type settings to control whether to require manual entry of ELTEMEX type and control which type of manual entry
                //Will display varible name and allowed values from db file DT_EQPMNT_TYP

                //DT_EQPMNT_TYP.manual_check datatype=char(1), default='N'. 'N' - RFID input only; 'Y' Manual input only; 'B' Scan and manual input
                eqType.ManualCheck = getAttributeValue(nItem.Attributes, "manualCheck").Equals("Y");
                // One attribute drives two flags. For example, "Y" gives ManualCheck true, "B"
                // gives ScanAndManualCheck true, and "N" or a missing value leaves both false.
                eqType.ScanAndManualCheck = getAttributeValue(nItem.Attributes, "manualCheck").Equals("B");
                //DT_EQPMNT_TYP.req_ser_no datatype=char(1), default='N'. 'N' - No user entry; 'Y' Enter serial number
                eqType.RequestSerialNumber = getAttributeValue(nItem.Attributes, "requestSerialNumber").Equals("Y");
                //DT_EQPMNT_TYP.conf_ser_no datatype=char(1), default='N'. 'N' - No conformation; 'Y' Enter conformation of serial number
                eqType.ConfirmSerialNumber = getAttributeValue(nItem.Attributes, "confirmSerialNumber").Equals("Y");
                //THIS USES 'DATE ENTRY REQUIRED' AS TRUE, FALSE CONDITION, NOT 'OPTIONAL' WITH 'REQUIRED' AS TRUE
                //Server will provide correct value for variable.
                //DT_EQPMNT_TYP.date_ent_opt datatype=char(1), default='N'. 'N' - Required entry; 'Y' Optional entry
                eqType.DateEntryOptional = getAttributeValue(nItem.Attributes, "dateEntryOptional").Equals("Y");
                //DT_EQPMNT_TYP.date_ent_typ datatype=char(1), default='M'. 'M' - MMMM; 'Y' YYYY; 'D' DDMMMYY
                eqType.DateEntryType = getAttributeValue(nItem.Attributes, "dateEntryType");
                //DT_EQPMNT_TYP.req_ain datatype=char(1), default='N'. 'N' - No request; 'Y' - Request AIN
                eqType.RequestAin = getAttributeValue(nItem.Attributes, "requestAIN").Equals("Y");
                //DT_EQPMNT_TYP.val_ain datatype=char(1), default='N'. Do not use.
                eqType.ValidateAin = getAttributeValue(nItem.Attributes, "validateAIN").Equals("Y");

                // Reset here because readPartsXml sets them on these objects afterwards. Loading
                // types after parts would produce new objects with these flags false.
                eqType.IsAssembly = false;
                eqType.HasPartsWithLimits = false;

                // An empty date entry type takes the company ManDateFormat. If parseConfigXml has
                // not run, that value may be empty too.
                if (String.IsNullOrEmpty(eqType.DateEntryType)) {
                    eqType.DateEntryType = AppManager.Instance.DataProvider.CompanyConfig.ManDateFormat;
                }

                //Each ELTEMEX type has a variable called request_tag_off. 
                //If this value is "Y" or "N" then this setting is used
                //If it is "S" or "T" then the server counter parts tagconfig (from tag_config 
                //file in company maintenance or the eng default)

                //Check for ELTEMEX type run_tag_off setting. If set to Y or N use it as default
                if (!String.IsNullOrEmpty(getAttributeValue(nItem.Attributes, "requestTagOff"))) {
                    // A non-empty value is stored as given, without upper-casing or checking it
                    // against Y, N, S or T.
                    eqType.RequestTagOff = getAttributeValue(nItem.Attributes, "requestTagOff");
                } else {
                    //Tag off default value is set in tag_config file from company maintenance portal
                    eqType.RequestTagOff = AppManager.Instance.DataProvider.CompanyConfig.RequestTagOff;
                }
                // Keyed by code. The keys in readPartsXml's TryGetValue calls must match these
                // codes, and a repeated type code makes Add throw if EquipmentTypes rejects
                // duplicates.
                AppManager.Instance.DataProvider.EquipmentTypes.Add(eqType.IdKey, eqType);

                // Only the first child element is read, and its children are the sub types. Any
                // further children of a type element are ignored.
                if (nItem.ChildNodes.Count > 0) {
                    List<EquipmentSubType> subTypeList = new List<EquipmentSubType>();

                    foreach (XmlNode sItem in nItem.ChildNodes[0].ChildNodes) {
                        eqSubTypeItem = new EquipmentSubType();
                        // Each sub type records its parent type code, which forms the first half
                        // of its "type|subtype" key below.
                        eqSubTypeItem.EltemexType = eqType.IdKey;
                        eqSubTypeItem.IdKey = getAttributeValue(sItem.Attributes, "code");
                        eqSubTypeItem.DisplayValue = getAttributeValue(sItem.Attributes, "name");
                        //Setting for entry of date manufactured and/or date expired
                        eqSubTypeItem.AllowDmfEntry = getAttributeValue(sItem.Attributes, "allowEntryDMF").Equals("Y");
                        eqSubTypeItem.AllowExpEntry = getAttributeValue(sItem.Attributes, "allowEntryEXP").Equals("Y");
                        //Setting for part lives of this type is unlimited
                        eqSubTypeItem.UnlimitedLife = getAttributeValue(sItem.Attributes, "unlimitedLife").Equals("Y");
                        //Setting for enable or disable locate button on the ElteMex data screen for this type
                        eqSubTypeItem.EnableTagLocate = !getAttributeValue(sItem.Attributes, "enableTagLocate").Equals("N");
                        //Equipment Sub Type settings to control whether to require manual entry of ELTEMEX Sub type and
                        //control which type of manual entry. 
                        //Will display varible name and allowed values from db file DT_EQPMNT_TYP

                        //DT_EQPMNT_TYP_SUB.manual_check datatype=char(1), default='N'. 'N' - RFID input only; 
                        //'Y' Manual input only; 'B' Scan and manual input
                        eqSubTypeItem.ManualCheck = getAttributeValue(sItem.Attributes, "manualCheck").Equals("Y");
                        // Same mapping as for types: "Y" means manual only, "B" means scan and
                        // manual, and anything else leaves both false.
                        eqSubTypeItem.ScanAndManualCheck = getAttributeValue(sItem.Attributes, "manualCheck").Equals("B");
                        //DT_EQPMNT_TYP_SUB.req_ser_no datatype=char(1), default='N'. 'N' - No user entry; 'Y' Enter serial number
                        eqSubTypeItem.RequestSerialNumber = getAttributeValue(sItem.Attributes, "requestSerialNumber").Equals("Y");
                        //DT_EQPMNT_TYP_SUB.conf_ser_no datatype=char(1), default='N'. 'N' - No conformation; 
                        //'Y' Enter confirmation of serial number
                        eqSubTypeItem.ConfirmSerialNumber = getAttributeValue(sItem.Attributes, "confirmSerialNumber").Equals("Y");
                        //THIS USES 'DATE ENTRY REQUIRED' AS TRUE, FALSE CONDITION, NOT 'OPTIONAL' WITH 'REQUIRED' AS TRUE
                        //Server will provide correct value for variable.
                        //DT_EQPMNT_TYP_SUB.date_ent_opt datatype=char(1), default='N'. 'N' - Required entry; 'Y' Optional entry
                        eqSubTypeItem.DateEntryOptional = getAttributeValue(sItem.Attributes, "dateEntryOptional").Equals("Y");
                        //DT_EQPMNT_TYP_SUB.date_ent_typ datatype=char(1), default='M'. 'M' - MMMM; 'Y' YYYY; 'D' DDMMMYY
                        eqSubTypeItem.DateEntryType = getAttributeValue(sItem.Attributes, "dateEntryType");
                        //DT_EQPMNT_TYP_SUB.req_ain datatype=char(1), default='N'. 'N' - No request; 'Y' - Request AIN
                        eqSubTypeItem.RequestAin = getAttributeValue(sItem.Attributes, "requestAIN").Equals("Y");
                        //DT_EQPMNT_TYP_SUB.val_ain datatype=char(1), default='N'. Do not use.
                        eqSubTypeItem.ValidateAin = getAttributeValue(sItem.Attributes, "validateAIN").Equals("Y");

                        // Start false; readPartsXml raises them when a part under this sub type
                        // has limits or a BOM.
                        eqSubTypeItem.IsAssembly = false;
                        eqSubTypeItem.HasPartsWithLimits = false;

                        // Falls back to the company date format, not to the parent type's
                        // DateEntryType.
                        if (String.IsNullOrEmpty(eqSubTypeItem.DateEntryType)) {
                            eqSubTypeItem.DateEntryType = AppManager.Instance.DataProvider.CompanyConfig.ManDateFormat;
                        }
                        //Each ELTEMEX type has a variable called request_tag_off. 
                        //If this value is "Y" or "N" then this setting is used
                        //If it is "S" or "T" then the server counter parts tagconfig (from tag_config 
                        //file in company maintenance or the eng default)

                        //Check for ELTEMEX type run_tag_off setting. If set to Y or N use it as default
                        if (!String.IsNullOrEmpty(getAttributeValue(sItem.Attributes, "requestTagOff"))) {
                            // A sub type's own requestTagOff wins; otherwise it takes the company
                            // value, not the parent type's value.
                            eqSubTypeItem.RequestTagOff = getAttributeValue(sItem.Attributes, "requestTagOff");
                        } else {
                            //Tag off default value is set in tag_config file from company maintenance portal
                            eqSubTypeItem.RequestTagOff = AppManager.Instance.DataProvider.CompanyConfig.RequestTagOff;
                        }
                        // The "type|subtype" key lets readPartsXml find this object from its id
                        // and sid.
                        AppManager.Instance.DataProvider.EquipmentSubTypes.Add(eqSubTypeItem.EltemexType + "|" + eqSubTypeItem.IdKey, eqSubTypeItem);
                        subTypeList.Add(eqSubTypeItem);
                    }
                    // Types with a container but no sub type elements get no entry in
                    // EquipmentSubTypesList, so callers must allow for a missing key.
                    if (subTypeList.Count > 0) {
                        AppManager.Instance.DataProvider.EquipmentSubTypesList.Add(eqType.IdKey, subTypeList);
                    }
                }

            }
        }

        /// <summary>
        /// Reads the companyconfig root element into CompanyConfig and CompanyUser, then rebuilds
        /// LoginMessages. Most flags become booleans by upper-casing and comparing with "Y".
        /// Numeric and colour attributes are parsed only when present. Its ManDateFormat,
        /// RequestTagOff, AllowOtherPno and OtherPno values are read later by the equipment and
        /// part loaders.
        /// </summary>
        public static void parseConfigXml(String xmlFile) {

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFile);

            // Looks up the root element by name. If the file has no companyconfig root, data is
            // null and the next attribute read throws.
            XmlElement data = doc["companyconfig"];

            //Get current settings for DataProvider.CurrentCompany
            AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel = getAttributeValue(data.Attributes, "aircraftIdLabel");

            AppManager.Instance.DataProvider.CompanyConfig.CompanyCode = getAttributeValue(data.Attributes, "companyCode");
            AppManager.Instance.DataProvider.CompanyConfig.CompanyCageCode = getAttributeValue(data.Attributes, "companyCageCode");
            AppManager.Instance.DataProvider.CompanyConfig.ManDateFormat = getAttributeValue(data.Attributes, "manDateFormat");
            AppManager.Instance.DataProvider.CompanyConfig.OtherPdt = getAttributeValue(data.Attributes, "otherPdt");
            AppManager.Instance.DataProvider.CompanyConfig.OtherPno = getAttributeValue(data.Attributes, "otherPno");

            //Transform app xml server format to c# acceptable format
            //c# only lowercase mm & uppercase everything else...
            AppManager.Instance.DataProvider.CompanyConfig.DateEntryFormat = getAttributeValue(data.Attributes, "dateEntryFormat").Replace('D', 'd').Replace('Y', 'y').Replace('m', 'M');
            // Stored upper-cased. Equipment types and sub types without their own requestTagOff
            // copy this value.
            string strRequestTagOff = getAttributeValue(data.Attributes, "requestTagOff").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.RequestTagOff = strRequestTagOff;

            string strScanTagForData = getAttributeValue(data.Attributes, "enableScanTagForData").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.ScanTagForData = strScanTagForData.Equals("Y");

            string strTagIdContainsCageCode = getAttributeValue(data.Attributes, "tagIdContainsCageCode").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode = strTagIdContainsCageCode.Equals("Y");

            string serverVersion = getAttributeValue(data.Attributes, "appVersion");

            //Trim server version string down to just #.#.#
            serverVersion = serverVersion.Replace("Version", string.Empty);
            serverVersion = serverVersion.Replace("(", string.Empty);
            serverVersion = serverVersion.Replace(")", string.Empty);
            AppManager.Instance.DataProvider.CompanyConfig.ServerVersion = serverVersion.Trim();

            //Additional tag configuration parameters
            AppManager.Instance.DataProvider.CompanyConfig.EmsecureEltemex = getAttributeValue(data.Attributes, "eltemex");
            AppManager.Instance.DataProvider.CompanyConfig.EmsecurePno = getAttributeValue(data.Attributes, "pno");

            string hhWarningMessage = getAttributeValue(data.Attributes, "HhWarningMessage");
            // getAttributeValue gives "" for a missing attribute, so this stores the trimmed text
            // or an empty string.
            AppManager.Instance.DataProvider.CompanyConfig.HhWarningMessage = hhWarningMessage == null ? String.Empty : hhWarningMessage.Trim();

            // Read by readPartsXml, which appends the separator and OtherPno entries to each sub
            // type list when this is true.
            string AllowOtherPno = getAttributeValue(data.Attributes, "allowOtherPno").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.AllowOtherPno = AllowOtherPno.Equals("Y");

            string acftScanEnabled = getAttributeValue(data.Attributes, "enableAircraftTagScan").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.EnableAircraftTagScan = acftScanEnabled.Equals("Y");

            AppManager.Instance.DataProvider.CompanyConfig.AircraftTagScanFilterValue = getAttributeValue(data.Attributes, "aircraftTagScanFilterValue");

            string enableClearDataPromptOnLogin = getAttributeValue(data.Attributes, "enableClearDataPromptOnLogin").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.EnableClearDataPromptOnLogin = enableClearDataPromptOnLogin.Equals("Y");

            string defaultDownloadOperation = getAttributeValue(data.Attributes, "defaultDownloadOperation");
            // Only an exact "S" or "T" is kept. Anything else, including lower-case "t" (there is
            // no ToUpper here) or a missing value, becomes "S".
            if (!defaultDownloadOperation.Equals("S") && !defaultDownloadOperation.Equals("T")) {
                AppManager.Instance.DataProvider.CompanyConfig.DefaultDownloadOperation = "S";
            } else {
                AppManager.Instance.DataProvider.CompanyConfig.DefaultDownloadOperation = defaultDownloadOperation;
            }

            //Company configuration file - enableMultipleSimultaneousDownloads (Y/N)
            string enableMultipleSimultaneousDownloads = getAttributeValue(data.Attributes, "enableMultipleSimultaneousDownloads").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.EnableMultipleDownloads = enableMultipleSimultaneousDownloads.Equals("Y");

            //Additional report parameters
            //Colors are coming in as signed ints but need to be Unsigned hex for ScanResult
            string sReportColorOK = getAttributeValue(data.Attributes, "reportColorOK");
            if (!String.IsNullOrEmpty(sReportColorOK)) {
                // Parsed as hexadecimal into a signed int. Eight hex digits with the top bit set
                // come out negative; for example, "FF00FF00" gives -16711936. A non-hex value
                // throws FormatException, which is not caught here.
                AppManager.Instance.DataProvider.CompanyConfig.ReportColorOK = Int32.Parse(sReportColorOK, NumberStyles.HexNumber);
            }
            string sReportColorUnknown = getAttributeValue(data.Attributes, "reportColorUnknown");
            if (!String.IsNullOrEmpty(sReportColorUnknown)) {
                AppManager.Instance.DataProvider.CompanyConfig.ReportColorUnknown = Int32.Parse(sReportColorUnknown, NumberStyles.HexNumber);
            }
            string sReportColorExpired = getAttributeValue(data.Attributes, "reportColorExpired");
            if (!String.IsNullOrEmpty(sReportColorExpired)) {
                AppManager.Instance.DataProvider.CompanyConfig.ReportColorExpired = Int32.Parse(sReportColorExpired, NumberStyles.HexNumber);
            }
            string sReportColorExpiring = getAttributeValue(data.Attributes, "reportColorExpiring");
            if (!String.IsNullOrEmpty(sReportColorExpiring)) {
                AppManager.Instance.DataProvider.CompanyConfig.ReportColorExpiring = Int32.Parse(sReportColorExpiring, NumberStyles.HexNumber);
            } else {
                // With no expiring colour, the expired colour parsed just above is reused. This
                // depends on the expired colour being read first. If both are missing, the
                // expiring colour gets whatever the expired colour already held.
                AppManager.Instance.DataProvider.CompanyConfig.ReportColorExpiring = AppManager.Instance.DataProvider.CompanyConfig.ReportColorExpired;
            }
            string sReportColorMissingDate = getAttributeValue(data.Attributes, "reportColorMissingDate");
            if (!String.IsNullOrEmpty(sReportColorMissingDate)) {
                AppManager.Instance.DataProvider.CompanyConfig.ReportColorMissingDate = Int32.Parse(sReportColorMissingDate, NumberStyles.HexNumber);
            }

            string gridCellWidth = getAttributeValue(data.Attributes, "guiCellWidth");
            if (!String.IsNullOrEmpty(gridCellWidth)) {
                // Present values must be numeric: Convert.ToInt32 throws on other text, and
                // nothing here catches it. Missing values leave the previous width and height in
                // place.
                AppManager.Instance.DataProvider.CompanyConfig.GuiCellWidth = Convert.ToInt32(gridCellWidth);
            }
            string gridCellHeight = getAttributeValue(data.Attributes, "guiCellHeight");
            if (!String.IsNullOrEmpty(gridCellHeight)) {
                AppManager.Instance.DataProvider.CompanyConfig.GuiCellHeight = Convert.ToInt32(gridCellHeight);
            }

            //Server now sets sessionId in the initial config.xml file
            AppManager.Instance.DataProvider.CompanyConfig.SessionId = getAttributeValue(data.Attributes, "sessionId");

            //Store AeroCheck web server 'scanCertificationRequired' environmental property, default to N
            string scanCertificationRequired = getAttributeValue(data.Attributes, "scanCertificationRequired").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired = scanCertificationRequired.Equals("Y");

            //Store AeroCheck web server 'scanControlListType' environmental property, default to D
            string scanCtlListType = getAttributeValue(data.Attributes, "scanControlListType").Trim().ToUpper();
            // An empty value after trimming falls back to "D"; any other text is kept upper-cased
            // without further checks.
            if (!String.IsNullOrEmpty(scanCtlListType)) {
                AppManager.Instance.DataProvider.CompanyConfig.ScanControlListType = scanCtlListType;
            } else {
                AppManager.Instance.DataProvider.CompanyConfig.ScanControlListType = "D";
            }

            //Store AeroCheck web server 'enableLocateAircraft' environmental property, default to N
            string enableLocateAircraft = getAttributeValue(data.Attributes, "enableLocateAircraft").ToUpper();
            AppManager.Instance.DataProvider.CompanyConfig.EnableLocateAircraft = enableLocateAircraft.Equals("Y");

            string missingTagsWarnPercent = getAttributeValue(data.Attributes, "missingTagsWarnPercent").Trim().ToUpper();
            if (!String.IsNullOrEmpty(missingTagsWarnPercent)) {
                try {
                    // Any whole number is accepted, with no range check here. Text that is not a
                    // number or is outside the int range is caught and stored as -1, the same
                    // value used when the attribute is missing.
                    AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage = Convert.ToInt32(missingTagsWarnPercent);
                } catch {
                    //Number out of range or invalid number
                    //Turn Feature Off
                    AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage = -1;
                }
            } else {
                //Turn Feature Off
                AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage = -1;
            }

            //Store AeroCheck web server 'displayScanId' environmental property, default to false
            string displayScanId = getAttributeValue(data.Attributes, "displayScanId").Trim().ToUpper();
            if (!String.IsNullOrEmpty(displayScanId)) {
                // Empty or missing gives false, and so does any value other than "Y" after
                // upper-casing.
                AppManager.Instance.DataProvider.CompanyConfig.DisplayScanId = displayScanId.Equals("Y");
            } else {
                AppManager.Instance.DataProvider.CompanyConfig.DisplayScanId = false;
            }

            string userFeedback = getAttributeValue(data.Attributes, "userFeedback").Trim().ToUpper();
            if (!String.IsNullOrEmpty(userFeedback)) {
                AppManager.Instance.DataProvider.CompanyConfig.UserFeedback = userFeedback.Equals("Y");
            } else {
                AppManager.Instance.DataProvider.CompanyConfig.UserFeedback = false;
            }

            string automaticSignoffEnabled = getAttributeValue(data.Attributes, "automaticSignoffEnabled").Trim().ToUpper();
            if (!String.IsNullOrEmpty(automaticSignoffEnabled)) {
                AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled = automaticSignoffEnabled.Equals("Y");
            } else {
                AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled = false;
            }

            // Only the first companyuser child is read. Its change password and PIN flags are
            // stored on CompanyConfig, not on CompanyUser.
            XmlNodeList userList = data.SelectNodes("companyuser");
            if (userList != null && userList.Count > 0) {

                AppManager.Instance.DataProvider.CompanyUser.UserCode = getAttributeValue(userList[0].Attributes, "userCode");

                string scanCertificationEnabled = getAttributeValue(userList[0].Attributes, "scanCertificationEnabled").ToUpper();
                AppManager.Instance.DataProvider.CompanyUser.ScanCertificationEnabled = scanCertificationEnabled.Equals("Y");

                string changePasswordOnLogin = getAttributeValue(userList[0].Attributes, "changePasswordOnLogin").Trim().ToUpper();
                if (!String.IsNullOrEmpty(changePasswordOnLogin)) {
                    AppManager.Instance.DataProvider.CompanyConfig.ChangePasswordOnLogin = changePasswordOnLogin.Equals("Y");
                } else {
                    AppManager.Instance.DataProvider.CompanyConfig.ChangePasswordOnLogin = false;
                }

                //XML response attribute is changePinOnLogin (not changePinsOnLogin)
                string changePinsOnLogin = getAttributeValue(userList[0].Attributes, "changePinOnLogin").Trim().ToUpper();
                if (!String.IsNullOrEmpty(changePinsOnLogin)) {
                    AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin = changePinsOnLogin.Equals("Y");
                } else {
                    AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin = false;
                }


            } else {
                // With no companyuser element, the user fields and both change flags are reset, so
                // nothing is kept from an earlier login.
                AppManager.Instance.DataProvider.CompanyUser.UserCode = String.Empty;
                AppManager.Instance.DataProvider.CompanyUser.ScanCertificationEnabled = false;

                AppManager.Instance.DataProvider.CompanyConfig.ChangePasswordOnLogin = false;
                AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin = false;
            }

            //Parse Login Messages and Optional buttons
            AppManager.Instance.DataProvider.LoginMessages.Clear();

            XmlNodeList messageList = data.SelectNodes("messages");
            if (messageList != null && messageList.Count > 0) {
                int msgIndex = 0;
                // Only message elements under the first messages element are read. Each one
                // becomes a LoginMessage with its position, its trigger, its upper-cased confirm
                // flag and its text.
                foreach (XmlNode mItem in messageList[0].SelectNodes("message")) {
                    String trigger = getAttributeValue(mItem.Attributes, "trigger");
                    String confirm = getAttributeValue(mItem.Attributes, "confirm").ToUpper();

                    try {
                        AppManager.Instance.DataProvider.LoginMessages.Add(new LoginMessage(msgIndex, trigger, confirm, mItem.InnerText));
                        // msgIndex advances only after a successful Add, so the stored indices
                        // stay contiguous. For example, if the second of three messages fails, the
                        // third is stored with index 1.
                        msgIndex++;
                    } catch {
                        //Index / duplicate error
                    }
                }
            }

        }


        /// <summary>
        /// Rebuilds ScanControls from the root element's children and returns whether at least one
        /// item was loaded. Load or parse failures are swallowed, and since the clear happens
        /// before the try, the result reflects whatever was added before a failure.
        /// </summary>
        public static bool parseScanControlListXml(String xmlFile) {
            AppManager.Instance.DataProvider.ScanControls.Clear();
            try {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlFile);

                // Same layout as the other list loaders: declaration at index 0, root at index 1,
                // one child element per scan control.
                XmlNodeList scanCtlList = doc.ChildNodes[1].ChildNodes;
                foreach (XmlNode nItem in scanCtlList) {

                    ScanControl newScanCtlItem = new ScanControl();
                    newScanCtlItem.ScanControlId = getAttributeValue(nItem.Attributes, "scanControlId");
                    newScanCtlItem.Description = getAttributeValue(nItem.Attributes, "description");
                    AppManager.Instance.DataProvider.ScanControls.Add(newScanCtlItem);
                }

            } catch (Exception) {
                // failure
            }

            // True whenever the list is non-empty, even if an exception stopped the loop part way
            // through.
            if (AppManager.Instance.DataProvider.ScanControls.Count > 0) {
                return true;
            } else {
                return false;
            }

        }

        /// <summary>
        /// Pulls one quoted attribute value out of a raw start-tag line without XML parsing. It
        /// returns an empty string when the name is absent. For example, in ' guiEnabled="Y"', ix
        /// moves past the name to the '=', the search from ix+1 finds the opening quote, the next
        /// search finds the closing quote, and the text between them is "Y". The first occurrence
        /// of the name anywhere in the line is used.
        /// </summary>
        private static string parseScanControlHeaderValue(string headerString, string valueToParse) {
            string value = String.Empty;
            int ix = headerString.IndexOf(valueToParse);
            if (ix > -1) {
                ix = ix + valueToParse.Length;
                int quoteIx = headerString.IndexOf("\"", ix + 1);
                int nextQuoteIx = headerString.IndexOf("\"", quoteIx + 1);
                // If either quote is missing, an IndexOf result of -1 gives a bad Substring range
                // and throws; parseScanControlGui turns that into a false result.
                value = headerString.Substring(quoteIx + 1, (nextQuoteIx - quoteIx) - 1);
            }

            return value;
        }


        /// <summary>
        /// Reads the GUI settings from the root start tag of a scan control file as plain text. All
        /// four outputs are reset first, so a caller sees defaults when the tag has no guiEnabled
        /// attribute. The other three values are read only when guiEnabled is "Y" (any case). The
        /// method returns false only when reading or parsing throws.
        /// </summary>
        public static bool parseScanControlGui(string scanControlXmlFile, ref bool guiEnabled, ref string aircraftConfigId, ref string guiImageFormat, ref int guiImageWidth) {
            bool parseSuccess = true;
            guiEnabled = false;
            aircraftConfigId = String.Empty;
            guiImageFormat = String.Empty;
            guiImageWidth = 0;

            StreamReader file = null;
            try {
                file = new StreamReader(scanControlXmlFile);
                // Expects the XML declaration on the first line and the whole root start tag on
                // the second. Attributes that wrap onto later lines are not seen.
                string line = file.ReadLine();     // skip xml declaration line
                line = file.ReadLine();
                // The leading space in the search text requires guiEnabled to appear as an
                // attribute name preceded by a space.
                if (line.IndexOf(" guiEnabled") > -1) {
                    guiEnabled = parseScanControlHeaderValue(line, "guiEnabled").ToUpper().Equals("Y");
                    if (guiEnabled) {
                        aircraftConfigId = parseScanControlHeaderValue(line, "aircraftConfigId");
                        guiImageFormat = parseScanControlHeaderValue(line, "guiImageFormat");
                        // An empty or non-numeric width throws here. The catch returns false, but
                        // guiEnabled and the earlier outputs keep the values already assigned.
                        guiImageWidth = Convert.ToInt32(parseScanControlHeaderValue(line, "guiImageWidth"));
                    }
                }
            } catch {
                // Any failure, including a second line that is null because the file has only one
                // line, is reported as false rather than thrown.
                parseSuccess = false;
            } finally {
                if (file != null) {
                    // Closing in finally releases the file whether parsing succeeded or not.
                    file.Close();
                }
            }
            return parseSuccess;
        }

        /// <summary>
        /// Stores the aircraftLocationGps attribute of the aircraftLocation root in the static
        /// EltemexUtil.CurrentLocation, or an empty string when the attribute is missing. Load
        /// errors and a missing root are not caught here.
        /// </summary>
        public static void parseAircraftLocationXml(String xmlFile) {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFile);

            XmlElement data = doc["aircraftLocation"];

            EltemexUtil.CurrentLocation = getAttributeValue(data.Attributes, "aircraftLocationGps");
        }

        /// <summary>
        /// Returns whether the response was read and had a success value, and reports the
        /// certification result through scanCertified. "Y" gives true and certified. Any other
        /// non-empty value gives true but not certified, and also updates ChangePinOnLogin from the
        /// response. A missing success value gives false and not certified. A load failure returns
        /// false and leaves scanCertified as the caller passed it.
        /// </summary>
        public static bool parseScanCertificationXml(String xmlFile, ref bool scanCertified) {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try {
                doc.Load(xmlFile);

                XmlElement data = doc["scanCertification"];
                // Trimmed and upper-cased, so " y " counts as success.
                string success = getAttributeValue(data.Attributes, "success").Trim().ToUpper();
                //Will be Y or N depending on outcome.
                if (!String.IsNullOrEmpty(success)) {
                    if (success.Equals("Y")) {
                        scanCertified = true;
                        return true;
                    } else {
                        //Scan certification not successful, service not available OR certification in DB not match, 
                        //Set config flag to change cert pin on next request (pin mismatch, enter new pin)
                        scanCertified = false;
                        string strChangePin = getAttributeValue(data.Attributes, "changePinOnLogin").Trim().ToUpper();
                        if (strChangePin.Equals("Y")) {
                            // Only an exact "Y" after upper-casing sets the flag; any other value,
                            // including a missing one, clears it.
                            AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin = true;
                        } else {
                            AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin = false;
                        }
                    }
                } else {
                    //Set Error Message as feedback
                    scanCertified = false;
                    return false;
                }
            } catch {
                // failed
                return false;
            }

            // Reached only by the unsuccessful-certification path: the file was read, but
            // certification did not succeed.
            return true;
        }

        /// <summary>
        /// Replaces Settings.PollResult with a new object, then fills it from the child elements of
        /// the uploadResult root. Returns false only when loading or lookup throws. Because the new
        /// object is assigned before the try, a failed call still discards the previous result. An
        /// element that is absent leaves its field as a new PollResult has it.
        /// </summary>
        public static bool parsePollingResultXml(String xmlFile) {
            AppManager.Instance.Settings.PollResult = new PollResult();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try {
                doc.Load(xmlFile);
                XmlElement data = doc["uploadResult"];

                XmlNodeList nodeList = data.SelectNodes("percentageComplete");
                if (nodeList != null && nodeList.Count > 0) {
                    String strPercentComplete = nodeList[0].InnerText.Trim().ToUpper();
                    if (!String.IsNullOrEmpty(strPercentComplete)) {
                        try {
                            // A value that is present but not an integer is stored as -1, the same
                            // as an empty element.
                            AppManager.Instance.Settings.PollResult.PercentComplete = Int32.Parse(strPercentComplete);
                        } catch {
                            AppManager.Instance.Settings.PollResult.PercentComplete = -1;
                        }
                    } else {
                        AppManager.Instance.Settings.PollResult.PercentComplete = -1;
                    }
                }

                nodeList = data.SelectNodes("eltemexModifiedCount");
                if (nodeList != null && nodeList.Count > 0) {
                    String strEltemexModifiedCount = nodeList[0].InnerText.Trim().ToUpper();
                    if (!String.IsNullOrEmpty(strEltemexModifiedCount)) {
                        try {
                            AppManager.Instance.Settings.PollResult.EltemexModifiedCount = Int32.Parse(strEltemexModifiedCount);
                            // Any successful count, error code or error message sets
                            // PercentComplete to -1, which overrides the value read above. For
                            // example, percentageComplete 40 with eltemexModifiedCount 3 ends with
                            // PercentComplete -1 and EltemexModifiedCount 3.
                            AppManager.Instance.Settings.PollResult.PercentComplete = -1;
                        } catch {
                            AppManager.Instance.Settings.PollResult.EltemexModifiedCount = -1;
                        }
                    } else {
                        AppManager.Instance.Settings.PollResult.EltemexModifiedCount = -1;
                    }
                }

                nodeList = data.SelectNodes("interfaceCountSignedoff");
                if (nodeList != null && nodeList.Count > 0) {
                    String strInterfaceCountSignedOff = nodeList[0].InnerText.Trim().ToUpper();
                    if (!String.IsNullOrEmpty(strInterfaceCountSignedOff)) {
                        try {
                            AppManager.Instance.Settings.PollResult.InterfaceCountSignedOff = Int32.Parse(strInterfaceCountSignedOff);
                            AppManager.Instance.Settings.PollResult.PercentComplete = -1;
                        } catch {
                            AppManager.Instance.Settings.PollResult.InterfaceCountSignedOff = -1;
                        }
                    } else {
                        AppManager.Instance.Settings.PollResult.InterfaceCountSignedOff = -1;
                    }
                }

                nodeList = data.SelectNodes("interfaceCountError");
                if (nodeList != null && nodeList.Count > 0) {
                    String strInterfaceCountError = nodeList[0].InnerText.Trim().ToUpper();
                    if (!String.IsNullOrEmpty(strInterfaceCountError)) {
                        try {
                            AppManager.Instance.Settings.PollResult.InterfaceCountError = Int32.Parse(strInterfaceCountError);
                            AppManager.Instance.Settings.PollResult.PercentComplete = -1;
                        } catch {
                            AppManager.Instance.Settings.PollResult.InterfaceCountError = -1;
                        }
                    } else {
                        AppManager.Instance.Settings.PollResult.InterfaceCountError = -1;
                    }
                }

                nodeList = data.SelectNodes("errorCode");
                if (nodeList != null && nodeList.Count > 0) {
                    String strErrorCode = nodeList[0].InnerText.Trim().ToUpper();
                    if (!String.IsNullOrEmpty(strErrorCode)) {
                        // The code is stored upper-cased and trimmed, and a non-empty code clears
                        // the percentage as the counts do.
                        AppManager.Instance.Settings.PollResult.ErrorCode = strErrorCode;
                        AppManager.Instance.Settings.PollResult.PercentComplete = -1;
                    } else {
                        AppManager.Instance.Settings.PollResult.ErrorCode = String.Empty;
                    }
                }

                nodeList = data.SelectNodes("errorMessage");
                if (nodeList != null && nodeList.Count > 0) {
                    String strErrorMessage = nodeList[0].InnerText.Trim().ToUpper();
                    if (!String.IsNullOrEmpty(strErrorMessage)) {
                        // The message is upper-cased before it is stored, so any display shows it
                        // in capitals.
                        AppManager.Instance.Settings.PollResult.ErrorMessage = strErrorMessage;
                        AppManager.Instance.Settings.PollResult.PercentComplete = -1;
                    } else {
                        AppManager.Instance.Settings.PollResult.ErrorMessage = String.Empty;
                    }
                }

            } catch {
                // failed
                return false;
            }

            return true;
        }

    }
}
