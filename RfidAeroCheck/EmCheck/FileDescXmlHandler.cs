/*
 * Stores the downloaded-file list and the user feedback entries as XML and loads them back.
 * parseXml and writeXml mirror each other: each file entry is one file element under files, whose
 * attributes carry every FileDescription property, with booleans written as Y or N and numbers as
 * their ToString text. parseUserFeedbackXml and writeUserFeedbackXml do the same for the feedback
 * entries, one keyed userFeedback element per entry under userFeedbacks. Loading throws on
 * failure, while writing reports the error through errorMsg.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;

namespace EmCheck
{
    /// <summary>
    /// Reads and writes the list of downloaded files (files.xml) and the user feedback file
    /// </summary>
    public class FileDescXmlHandler : GenericXmlHandler
    {
        /// <summary>
        /// The list is cleared before parsing starts, so if the file can't be loaded or an entry
        /// fails to parse, the exception leaves it empty or holding only the entries before the bad
        /// one.
        /// </summary>
        public static void parseXml(String xmlFile, List<FileDescription> fileList)
        {
            // With no list passed, the application settings' current file list is filled instead;
            // the caller's argument stays null.
            if (fileList == null)
            {
                fileList = AppManager.Instance.Settings.CurrentFiles;
            }
            fileList.Clear();

            XmlDocument doc = new XmlDocument();
            // With no resolver, the loader fetches no external DTDs or entities referenced by the
            // file.
            doc.XmlResolver = null;
            doc.Load(xmlFile);

            foreach (XmlNode item in doc.DocumentElement.SelectNodes("file"))
            {
                FileDescription fileDesc = new FileDescription();
                // Int64.Parse, like the Int32.Parse calls below, throws on text that isn't a whole
                // number.
                fileDesc.IdKey = Int64.Parse(getAttributeValue(item.Attributes, "idKey"));
                fileDesc.AircraftReg = getAttributeValue(item.Attributes, "aircraftReg");
                fileDesc.ScanControlId = getAttributeValue(item.Attributes, "scanControlId");
                fileDesc.ScanControlDesc = getAttributeValue(item.Attributes, "scanControlDesc");
                fileDesc.Operation = getAttributeValue(item.Attributes, "operation");
                fileDesc.ServerDateTime = getAttributeValue(item.Attributes, "serverDateTime");
                fileDesc.CheckDateTime = getAttributeValue(item.Attributes, "checkDateTime");
                fileDesc.FileName = getAttributeValue(item.Attributes, "fileName");
                fileDesc.DisplayValue = getAttributeValue(item.Attributes, "displayValue");
                // Only an exact, case-sensitive "Y" reads as true; "N", "y" or any other text
                // reads as false, matching writeXml's Y/N output.
                fileDesc.ScanCertified = getAttributeValue(item.Attributes, "scanCertified").Equals("Y");
                fileDesc.RequireSecondSetOfEyes = getAttributeValue(item.Attributes, "requireSecondSetOfEyes").Equals("Y");
                fileDesc.Status = getAttributeValue(item.Attributes, "status");
                fileDesc.TotalTags = Int32.Parse(getAttributeValue(item.Attributes, "totalTags"));
                fileDesc.ProcessedTags = Int32.Parse(getAttributeValue(item.Attributes, "processedTags"));
                fileDesc.ReplacedTags = Int32.Parse(getAttributeValue(item.Attributes, "replacedTags"));
                fileList.Add(fileDesc);
            }
        }

        /// <summary>
        /// errorMsg is only assigned on failure, so after a successful save the caller still sees
        /// its own earlier value.
        /// </summary>
        public static void writeXml(String xmlFile, ref string errorMsg)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("files");
                doc.AppendChild(root);

                // Entries are written in list order, which parseXml keeps when it reads the file
                // back.
                foreach (FileDescription fileDesc in AppManager.Instance.Settings.CurrentFiles)
                {
                    XmlElement item = doc.CreateElement("file");
                    createXmlAttribute(doc, item, "idKey", fileDesc.IdKey.ToString());
                    createXmlAttribute(doc, item, "aircraftReg", fileDesc.AircraftReg);
                    createXmlAttribute(doc, item, "scanControlId", fileDesc.ScanControlId);
                    createXmlAttribute(doc, item, "scanControlDesc", fileDesc.ScanControlDesc);
                    createXmlAttribute(doc, item, "operation", fileDesc.Operation);
                    createXmlAttribute(doc, item, "serverDateTime", fileDesc.ServerDateTime);
                    createXmlAttribute(doc, item, "checkDateTime", fileDesc.CheckDateTime);
                    createXmlAttribute(doc, item, "fileName", fileDesc.FileName);
                    createXmlAttribute(doc, item, "displayValue", fileDesc.DisplayValue);
                    createXmlAttribute(doc, item, "scanCertified", fileDesc.ScanCertified ? "Y" : "N");
                    createXmlAttribute(doc, item, "requireSecondSetOfEyes", fileDesc.RequireSecondSetOfEyes ? "Y" : "N");
                    createXmlAttribute(doc, item, "status", fileDesc.Status);
                    createXmlAttribute(doc, item, "totalTags", fileDesc.TotalTags.ToString());
                    createXmlAttribute(doc, item, "processedTags", fileDesc.ProcessedTags.ToString());
                    createXmlAttribute(doc, item, "replacedTags", fileDesc.ReplacedTags.ToString());
                    root.AppendChild(item);
                }
                doc.Save(xmlFile);
            }
            catch (Exception e)
            {
                errorMsg = "Unable to write " + xmlFile + ".\r\n" + e.Message;
            }
        }

        public static void parseUserFeedbackXml(String xmlFile)
        {
            // Cleared first, so the entries hold exactly what the file contains, or what was read
            // before an exception.
            AppManager.Instance.DataProvider.UserFeedbacks.Clear();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFile);

            foreach (XmlNode item in doc.DocumentElement.SelectNodes("userFeedback"))
            {
                // Each entry is stored under its key attribute, with the element's inner text as
                // the value.
                AppManager.Instance.DataProvider.UserFeedbacks[getAttributeValue(item.Attributes, "key")] = item.InnerText;
            }
        }

        public static void writeUserFeedbackXml(String xmlFile, ref string errorMsg)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = doc.CreateElement("userFeedbacks");
                doc.AppendChild(root);

                foreach (KeyValuePair<string, string> feedback in AppManager.Instance.DataProvider.UserFeedbacks)
                {
                    XmlElement item = doc.CreateElement("userFeedback");
                    createXmlAttribute(doc, item, "key", feedback.Key);
                    // InnerText escapes XML markup characters in the value, and reading InnerText
                    // in parseUserFeedbackXml turns them back.
                    item.InnerText = feedback.Value;
                    root.AppendChild(item);
                }
                doc.Save(xmlFile);
            }
            catch (Exception e)
            {
                errorMsg = "Unable to write " + xmlFile + ".\r\n" + e.Message;
            }
        }
    }
}
