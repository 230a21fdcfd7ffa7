/*
 * Static helpers for the scan client: HTTP transfers to the server (form POST download, PUT upload
 * and raw image download), with server error bodies turned into messages by getInternalError;
 * upkeep of the in-memory CurrentFiles list and its XML file through FileDescXmlHandler; deletion
 * of a scan's local files; date picker lists; and small device, keyboard and sound helpers. Most
 * methods report failure through a returned or ref error string, with an empty string meaning
 * success, rather than by throwing. The updateSelectedScan methods share one pattern: an
 * EltemexUtilShared flush, then a rewrite of the file description XML only when that flush returns
 * true. Paths are resolved against AppManager.Instance.Settings.ApplicationDir, read at call time.
 */
using AeroCheckSharedLib.Data;
using Android.Bluetooth;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Util;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Soltalin.Nurapi;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;

namespace EmCheck
{
    public sealed class EltemexUtil
    {
        #region Attributes

        public static bool byPassExceptionMessages = false;
        public static string CurrentLocation = string.Empty;

        #endregion

        #region Methods

        /// <summary>
        /// Downloads the whole body of downloadUrl into memory first and only then creates or
        /// overwrites ApplicationDir/localFile, so a failed download leaves any existing file
        /// untouched. An exception's message goes into errorMessage; on success errorMessage is
        /// left as the caller passed it.
        /// </summary>
        public static void getImageFile(string localFile, string sImageFormat, string downloadUrl, int guiImageWidth, ref string errorMessage)
        {
            byte[] data = null;
            string diskFilePath = System.IO.Path.Combine(AppManager.Instance.Settings.ApplicationDir, localFile);

            try
            {
                using (System.Net.WebClient webClient = new System.Net.WebClient())
                {
                    data = webClient.DownloadData(downloadUrl);

                    using (System.IO.FileStream fs = new System.IO.FileStream(diskFilePath, System.IO.FileMode.Create))
                    {                        
                        fs.Write(data, 0, data.Length);

                    }   
                }
            }
            catch (Exception exc)
            {                
                errorMessage = exc.Message;
            }

        }

        /// <summary>
        /// Converts an int to an Android Color through its hex text. Java's toHexString drops
        /// leading zeros and writes negative ints as eight two's-complement digits, so an int whose
        /// bits are ff336699 gives "#ff336699" (ARGB), and 0x0FFFFF gives "fffff", padded to
        /// "#0fffff". Other lengths, such as "#ff00" from 0x00FF00, make ParseColor throw and the
        /// method returns Black.
        /// </summary>
        public static Color FromHex(int hexValue)
        {
            var result = Java.Lang.Integer.ToHexString(hexValue);
            try
            {
                var color = "#" + (result.Length == 5 ? ("0" + result) : result);
                return Color.ParseColor(color);

            }
            catch { }

            return Color.Black;
        }

        /// <summary>
        /// Returns false only when the flush succeeded and the XML write then set an error. When
        /// the flush returns false, nothing is written, errorMessage is untouched and the result is
        /// still true. This overload passes an empty PIN to the shared flush.
        /// </summary>
        public static bool updateSelectedScanSignStatus(bool manualCertification, string manualCertificationUser, ref string errorMessage)
        {
            if (EltemexUtilShared.flushDataToFileSignStatus(manualCertification, manualCertificationUser, string.Empty))
            {
                errorMessage = string.Empty;
                FileDescXmlHandler.writeXml(AppManager.Instance.FileDescFile, ref errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same flush-then-write pattern as the overload above, but the certification PIN is passed
        /// through to the shared flush.
        /// </summary>
        public static bool updateSelectedScanSignStatus(bool manualCertification, string manualCertificationUser, string manualCertificationPin, ref string errorMessage)
        {
            if (EltemexUtilShared.flushDataToFileSignStatus(manualCertification, manualCertificationUser, manualCertificationPin))
            {
                errorMessage = string.Empty;
                FileDescXmlHandler.writeXml(AppManager.Instance.FileDescFile, ref errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Records the processed and replaced counts the same way: the XML is rewritten only after
        /// a successful flush, and false means only a write error.
        /// </summary>
        public static bool updateSelectedScanProcessedRecords(int processed, int replaced, ref string errorMessage)
        {
            if (EltemexUtilShared.flushDataToFileProcessedRecords(processed, replaced))
            {
                errorMessage = string.Empty;
                FileDescXmlHandler.writeXml(AppManager.Instance.FileDescFile, ref errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return false;
                }
            }

            return true;
        }

        public static bool updateSelectedScanSecondSetOfEyes(bool requireSecondSetOfEyes, ref string errorMessage)
        {
            // While the company config has automatic sign-off disabled, this reports true without
            // flushing or saving anything.
            if (!AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
            {
                return true;
            }

            if (EltemexUtilShared.flushDataToFileSecondSetOfEyes(requireSecondSetOfEyes))
            {
                errorMessage = string.Empty;
                FileDescXmlHandler.writeXml(AppManager.Instance.FileDescFile, ref errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same pattern with no inputs beyond the ref error: false only when the XML write after a
        /// successful flush reports an error.
        /// </summary>
        public static bool updateSelectedScanCertificationRequiredStatus(ref string errorMessage)
        {
            if (EltemexUtilShared.flushDataToFileCertificationRequiredStatus())
            {
                errorMessage = string.Empty;
                FileDescXmlHandler.writeXml(AppManager.Instance.FileDescFile, ref errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Puts the string overload's result into errorMessage; that result is empty on success.
        /// </summary>
        public static void downloadFile(string localFile, string downloadUrl, string requestParameters, ref string errorMessage)
        {
            errorMessage = EltemexUtil.downloadFile(localFile, downloadUrl, requestParameters);
        }

        /// <summary>
        /// Fills days with the "Day" prompt, an optional blank entry, then "01" to "31" as
        /// two-digit strings. That makes 32 entries, or 33 with the blank; no per-month limit is
        /// applied.
        /// </summary>
        public static void initDaysList(List<string> days, bool includeBlankValue)
        {
            days.Clear();

            days.Add("Day");
            if (includeBlankValue)
            {
                days.Add(string.Empty);
            }
            for (int i = 1; i < 32; i++)
            {
                days.Add(string.Format("{0:00}", i));
            }
        }

        /// <summary>
        /// "Month" prompt, optional blank, then twelve labels whose first two characters are the
        /// month number, so index arithmetic depends on whether the blank was included.
        /// </summary>
        public static void initMonthsList(List<string> months, bool includeBlankValue)
        {
            months.Clear();

            months.Add("Month");
            if (includeBlankValue)
            {
                months.Add(string.Empty);
            }
            months.Add("01(Jan)");
            months.Add("02(Feb)");
            months.Add("03(Mar)");
            months.Add("04(Apr)");
            months.Add("05(May)");
            months.Add("06(Jun)");
            months.Add("07(Jul)");
            months.Add("08(Aug)");
            months.Add("09(Sep)");
            months.Add("10(Oct)");
            months.Add("11(Nov)");
            months.Add("12(Dec)");
        }

        /// <summary>
        /// Builds the "Year" prompt, an optional blank and 21 years starting at the current year Y:
        /// Y down to Y-20 when going backwards, otherwise Y up to Y+20.
        /// </summary>
        public static void initYearsList(List<string> years, bool thisYearAndBackwards, bool includeBlankValue)
        {
            int year = DateTime.Now.Year;

            years.Clear();

            years.Add("Year");
            if (includeBlankValue)
            {
                years.Add(string.Empty);
            }

            if (thisYearAndBackwards)
            {
                for (int i = 0; i < 21; i++)
                {
                    years.Add((year - i).ToString());
                }
            }
            else
            {
                for (int i = 0; i < 21; i++)
                {
                    years.Add((year + i).ToString());
                }
            }
        }

        /// <summary>
        /// Builds a fresh FileDescription and either replaces the CurrentFiles entry with the same
        /// AircraftReg and ScanControlId or appends it, then rewrites the whole list to the XML
        /// file. tailNumber and scanControlId must not be null, since Equals is called on them. A
        /// replaced entry keeps only its IdKey: its ScanCertified and RequireSecondSetOfEyes flags
        /// are reset to false, just like a new entry.
        /// </summary>
        public static bool addOrUpdateFileDesc(string tailNumber, string scanControlId, string operation, string displayValue,
            string serverDateTime, string checkDateTime, string fileName, int fileIndex, string scanControlDesc, string status,
            int totalTags, int processedTags, int replacedTags, ref string errorMsg)
        {
            FileDescription fileDesc = new FileDescription();
            fileDesc.AircraftReg = tailNumber;
            fileDesc.ScanControlId = scanControlId;
            fileDesc.Operation = operation;
            fileDesc.DisplayValue = displayValue;
            fileDesc.ServerDateTime = serverDateTime;
            fileDesc.CheckDateTime = checkDateTime;
            fileDesc.ScanControlDesc = scanControlDesc;
            fileDesc.FileName = fileName;
            fileDesc.ScanCertified = false;
            fileDesc.RequireSecondSetOfEyes = false;

            fileDesc.Status = status;
            fileDesc.TotalTags = totalTags;
            fileDesc.ProcessedTags = processedTags;
            fileDesc.ReplacedTags = replacedTags;
           
            bool found = false;
            
            // Only the first matching entry is replaced; the loop stops there.
            for (int i = 0; i < AppManager.Instance.Settings.CurrentFiles.Count; i++)
            {
                if (fileDesc.AircraftReg.Equals(AppManager.Instance.Settings.CurrentFiles[i].AircraftReg) &&
                    fileDesc.ScanControlId.Equals(AppManager.Instance.Settings.CurrentFiles[i].ScanControlId))
                {
                    fileDesc.IdKey = AppManager.Instance.Settings.CurrentFiles[i].IdKey;
                    AppManager.Instance.Settings.CurrentFiles[i] = fileDesc;
                    found = true;
                    break;
                }
            }
            
            if (!found)
            {
                // A new key is the number of milliseconds since DateTime.MinValue plus fileIndex,
                // so files added in the same millisecond with fileIndex 0 and 1 still get distinct
                // keys.
                fileDesc.IdKey = ((DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond) + fileIndex);
                AppManager.Instance.Settings.CurrentFiles.Add(fileDesc);
            }
            
            errorMsg = string.Empty;
            // CurrentFiles stays changed even if this write fails; the return value reports only
            // whether the write left errorMsg empty.
            FileDescXmlHandler.writeXml(AppManager.Instance.FileDescFile, ref errorMsg);

            if (string.IsNullOrEmpty(errorMsg))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Loads the file description XML into application state, and the user feedback XML as well
        /// when it exists. A missing description file is not an error: errorMsg stays empty,
        /// nothing is loaded and the feedback file is not read either.
        /// </summary>
        public static void initFileList(ref string errorMsg)
        {
            errorMsg = string.Empty;

            if (System.IO.File.Exists(AppManager.Instance.FileDescFile))
            {
                try
                {
                    FileDescXmlHandler.parseXml(AppManager.Instance.FileDescFile, null);
                    if (System.IO.File.Exists(AppManager.Instance.UserFeedbackFile))
                    {
                        FileDescXmlHandler.parseUserFeedbackXml(AppManager.Instance.UserFeedbackFile);
                    }
                }
                catch (Exception e)
                {
                    // The message text names files.xml as fixed text, followed by the parser's
                    // exception message.
                    StringBuilder msg = new StringBuilder();
                    msg.Append("Unable to parse ");
                    msg.Append("files.xml");
                    msg.Append(" file.\r\n");
                    msg.Append(e.Message);
                    errorMsg = msg.ToString();
                }
            }
        }

        /// <summary>
        /// Sends requestParameters as a UTF-8 form-urlencoded POST body and, on success, saves the
        /// response to localFile. Returns an empty string on success and an error message
        /// otherwise; exceptions along the way become that message rather than being thrown.
        /// </summary>
        public static string downloadFile(string localFile, string downloadUrl, string requestParameters)
        {
            string line = null;
            string errMessage = string.Empty;
            System.IO.Stream requestStream = null;
            HttpWebResponse resp = null;
            System.IO.StreamReader sr = null;
            System.IO.StreamWriter sw = null;
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] postBytes = encoding.GetBytes(requestParameters);

            HttpWebRequest request = null;

            try
            {
                request = (HttpWebRequest)WebRequest.Create(downloadUrl);
            }
            catch (Exception exc)
            {
                return exc.Message;
            }

            request.Method = "POST";
            request.AllowWriteStreamBuffering = true;
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is the UTF-8 byte count, not the character count; for example "é" is
            // one character but two bytes.
            request.ContentLength = postBytes.Length;

            try
            {
                // A failure while writing the body ends the call once the stream is closed, before
                // any response is requested.
                requestStream = request.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
            }
            catch (Exception exc)
            {
                errMessage = exc.Message;
            }
            finally
            {
                if (requestStream != null)
                {
                    requestStream.Close();
                }
            }

            if (!string.IsNullOrEmpty(errMessage))
            {
                return errMessage;
            }

            try
            {
                // HTTP error statuses normally arrive as the WebException handled below; this
                // check also rejects any reply whose status text is not exactly "OK".
                resp = (HttpWebResponse)request.GetResponse();

                if (!resp.StatusDescription.Equals("OK"))
                {
                    errMessage = resp.StatusDescription;
                    // For status 500, the server's XML error body replaces the status text through
                    // getInternalError; if parsing throws, the status text stays.
                    if (resp.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        try
                        {
                            errMessage = getInternalError(resp);
                        }
                        catch { }
                    }
                    return errMessage;
                }

                // With no local file, the request still counts as a success and the body is
                // discarded. Returns inside this try still run the finally block, so the response
                // is closed.
                if (string.IsNullOrEmpty(localFile))
                {
                    return string.Empty;
                }

                // Copies the response line by line, so the saved file uses the writer's newline,
                // ends with one, and replaces any existing file at localFile.
                sr = new System.IO.StreamReader(resp.GetResponseStream());
                sw = new System.IO.StreamWriter(localFile);

                line = sr.ReadLine();

                while (line != null)
                {
                    sw.WriteLine(line);
                    line = sr.ReadLine();
                }

            }
            catch (WebException webEx)
            {
                // A response on the exception means an HTTP error status, whose text is used;
                // without one, the exception's own message is used.
                HttpWebResponse errResp = (HttpWebResponse)(webEx.Response);

                if (errResp != null)
                { 
                    errMessage = errResp.StatusDescription;
                    if (errResp.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        try
                        {
                            errMessage = getInternalError(webEx.Response);
                        }
                        catch { }
                    }
                }
                else
                {
                    errMessage = webEx.Message;
                }
                
            }
            catch (Exception exc)
            {
                errMessage = exc.Message;
            }
            finally
            {
                // Closes the writer, the reader and the response in that order, whichever path was
                // taken.
                if (sw != null)
                {
                    sw.Close();
                }

                if (sr != null)
                {
                    sr.Close();
                }
                if (resp !=null)
                {
                    resp.Close();
                    resp = null;
                }
            }

            return errMessage;
        }
        
        /// <summary>
        /// Uploads localFile line by line as a PUT body and reports problems through errorMessage.
        /// The response is examined only when errorMessage is still empty after sending, so callers
        /// pass it in empty. Creating the request is outside any try, so an invalid uploadUrl
        /// throws to the caller.
        /// </summary>
        public static void uploadFile(string localFile, string uploadUrl, ref string errorMessage)
        {
            string line = null;
            HttpWebResponse resp = null;
            System.IO.StreamWriter requestWriter = null;
            System.IO.StreamReader responseReader = null;
            System.IO.StreamReader fileReader = null;


            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uploadUrl);
            request.Method = "PUT";
            request.AllowWriteStreamBuffering = true;

            bool serverVerGreater3_2 = false;

            // ServerVersion is compared with "3.2.0" as a string; at or above it, the reply body
            // is checked as well. An empty version skips that check.
            if (!string.IsNullOrEmpty(AppManager.Instance.DataProvider.CompanyConfig.ServerVersion))
            {

                if (AppManager.Instance.DataProvider.CompanyConfig.ServerVersion.CompareTo("3.2.0") >= 0)
                {
                    serverVerGreater3_2 = true;
                }
            }

            long filesizeTotal = 0;

            try
            {
                requestWriter = new System.IO.StreamWriter(request.GetRequestStream());
                fileReader = new System.IO.StreamReader(localFile);
                line = fileReader.ReadLine();

                while (line != null)
                {
                    requestWriter.WriteLine(line);
                    filesizeTotal += line.Trim().Length;
                    line = fileReader.ReadLine();
                }
            }
            catch (Exception exc)
            {
                errorMessage = exc.Message;
            }
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                }

                if (requestWriter != null)
                {
                    // Closing the writer ends the request body before GetResponse completes the
                    // request.
                    requestWriter.Close();
                }
            }

            if (string.IsNullOrEmpty(errorMessage))
            {
                try
                {
                    resp = (HttpWebResponse)request.GetResponse();

                    if (!resp.StatusDescription.Equals("OK"))
                    {
                        errorMessage = resp.StatusDescription;
                        if (resp.StatusCode == HttpStatusCode.InternalServerError)
                        {
                            try
                            {
                                errorMessage = getInternalError(resp);
                            }
                            catch { }
                        }
                    }
                    else if (serverVerGreater3_2)
                    {
                        responseReader = new System.IO.StreamReader(resp.GetResponseStream());
                        line = responseReader.ReadLine();

                        // Only the form of the first response line is checked: it must start with
                        // <BytesUploaded> and end with </BytesUploaded>, for example
                        // "<BytesUploaded>1234</BytesUploaded>".
                        if (line == null || !line.StartsWith("<BytesUploaded>") || !line.EndsWith("</BytesUploaded>"))
                        {
                            errorMessage = "Invalid server response";
                        }
                    }

                }
                catch (WebException webEx)
                {
                    // Maps HTTP errors to messages the same way downloadFile does.
                    HttpWebResponse errResp = (HttpWebResponse)webEx.Response;

                    if (errResp != null)
                    {
                        errorMessage = errResp.StatusDescription;
                        if (errResp.StatusCode == HttpStatusCode.InternalServerError)
                        {
                            try
                            {
                                errorMessage = getInternalError(webEx.Response);
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        errorMessage = webEx.Message;
                    }
                }
                catch (Exception exc)
                {
                    errorMessage = exc.Message;
                }
                finally
                {
                    if (resp != null)
                    {
                        resp.Close();
                        resp = null;
                    }

                    if (responseReader != null)
                    {
                        responseReader.Close();
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads the first line of the version file as ASCII. VersionFileName is used as is when it
        /// already contains ApplicationDir; otherwise it is combined with it. An empty file gives
        /// null. Any failure, including a missing file, is rethrown as a plain Exception carrying
        /// only the text "Error reading file".
        /// </summary>
        public static string getPreviousVersion()
        {
            System.IO.StreamReader sr = null;
            string version = string.Empty;
            string fileName = AppManager.Instance.VersionFileName;

            if (fileName.IndexOf(AppManager.Instance.Settings.ApplicationDir) < 0)
            {
                fileName = System.IO.Path.Combine(AppManager.Instance.Settings.ApplicationDir, AppManager.Instance.VersionFileName);
            }

            try
            {
                sr = new System.IO.StreamReader(fileName, Encoding.ASCII);
                version = sr.ReadLine();
            }
            catch (Exception)
            {
                throw new Exception("Error reading file");
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return version;
        }
        
        /// <summary>
        /// Overwrites the version file (append is false) with one ASCII line from
        /// EltemexUtilShared.getData, resolving the path as getPreviousVersion does. Returns an
        /// empty string on success or a message starting with "Error writing".
        /// </summary>
        public static string writeVersionFile()
        {
            System.IO.StreamWriter sw = null;
            string errorMessage = string.Empty;
            string fileName = AppManager.Instance.VersionFileName;

            if (fileName.IndexOf(AppManager.Instance.Settings.ApplicationDir) < 0)
            {
                fileName = System.IO.Path.Combine(AppManager.Instance.Settings.ApplicationDir, AppManager.Instance.VersionFileName);
            }

            try
            {
                sw = new System.IO.StreamWriter(fileName, false, Encoding.ASCII);
                sw.WriteLine(EltemexUtilShared.getData(64100.ToString()));
                
            }
            catch (Exception e)
            {
                errorMessage = "Error writing " + AppManager.Instance.VersionFileName + e.Message;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Flush();
                }

                if (sw != null)
                {
                    sw.Close();
                }
            }

            return errorMessage;
        }
        
        /// <summary>
        /// Returns 1 when the file was deleted or was found at neither place, and -1 only when
        /// File.Delete throws, so a missing file is not an error. The path is tried as given first,
        /// then relative to ApplicationDir: "scan.txt" absent from the working directory but
        /// present in ApplicationDir is deleted by the second branch.
        /// </summary>
        public static int deleteFile(string fullFilePath)
        {
            int retCode = 1;

            if (System.IO.File.Exists(fullFilePath))
            {
                try
                {
                    System.IO.File.Delete(fullFilePath);
                }
                catch (Exception)
                {
                    retCode = -1;
                }
            }
            else if (!string.IsNullOrEmpty(AppManager.Instance.Settings.ApplicationDir) &&
                System.IO.File.Exists(System.IO.Path.Combine(AppManager.Instance.Settings.ApplicationDir, fullFilePath)))
            {
                try
                {
                    System.IO.File.Delete(System.IO.Path.Combine(AppManager.Instance.Settings.ApplicationDir, fullFilePath));
                }
                catch (Exception)
                {
                    retCode = -1;
                }
            }

            return retCode;
        }

        /// <summary>
        /// Deletes each top-level file in ApplicationDir that matches the search pattern, which may
        /// use "*" and "?". deleteFile's result is discarded, so failed deletions pass silently.
        /// GetFiles is outside the try, so an exception from listing the directory, such as when it
        /// does not exist, reaches the caller.
        /// </summary>
        public static void deleteFilesWithPattern(string patternToDelete)
        {
            string[] files = System.IO.Directory.GetFiles(AppManager.Instance.Settings.ApplicationDir, patternToDelete);
            foreach (string fullFilePath in files)
            {
                try
                {
                    deleteFile(fullFilePath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Returns true as soon as any current file's scan file has more than one line, or when the
        /// user feedback file exists. A scan file with one line or none counts as no data, and
        /// missing scan files are skipped.
        /// </summary>
        public static bool isAnyTagDataPresent()
        {

            foreach (FileDescription files in AppManager.Instance.Settings.CurrentFiles)
            {
                string locationUID = EltemexUtilShared.buildScanFileNamePath(files.AircraftReg, files.ScanControlId);

                if (System.IO.File.Exists(locationUID))
                {
                    int lineCntr = 0;

                    using (System.IO.StreamReader sr = System.IO.File.OpenText(locationUID))
                    {
                        while (sr.ReadLine() != null)
                        {
                            lineCntr++;
                        }
                    }

                    if (lineCntr > 1)
                    {
                        return true;
                    }

                }
            }

            if (System.IO.File.Exists(AppManager.Instance.UserFeedbackFile))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes every local file for one aircraft and scan control. Only failures on the RFID,
        /// scan and parts files are reported, each as "Unable to delete &lt;path&gt;" plus a
        /// newline in errorMsg; the other deletions and the GUI image pattern ignore failures.
        /// Files already gone are not failures, so an empty errorMsg means none of the reported
        /// deletions failed.
        /// </summary>
        public static void deleteScansAndDownloadedFiles(string aircraftReg, string scanControlId, ref string errorMsg)
        {
            StringBuilder sb = new StringBuilder();

            string rfidFileNamePath = EltemexUtilShared.buildRfidFileNamePath(aircraftReg, scanControlId);
            int returnFlag = EltemexUtil.deleteFile(rfidFileNamePath);

            if (returnFlag < 0)
            {
                sb.Append("Unable to delete ");
                sb.Append(rfidFileNamePath);
                sb.Append("\n");
            }


            string scanFileNamePath = EltemexUtilShared.buildScanFileNamePath(aircraftReg, scanControlId);
            returnFlag = EltemexUtil.deleteFile(scanFileNamePath);

            if (returnFlag < 0)
            {
                sb.Append("Unable to delete ");
                sb.Append(scanFileNamePath);
                sb.Append("\n");
            }

            // ScanCtrlStagsPlds.txt
            EltemexUtil.deleteFile(EltemexUtilShared.buildStagsPldsFileNamePath(aircraftReg, scanControlId));

            // ScanCtrlTagMoves.txt
            EltemexUtil.deleteFile(EltemexUtilShared.buildTagMovesFileNamePath(aircraftReg, scanControlId));


            // ScanCtrlClearedDuplicates.txt
            EltemexUtil.deleteFile(EltemexUtilShared.buildClearedDuplicatesFileNamePath(aircraftReg, scanControlId));


            // Downloaded tag library version of description of parts
            string partsFileNamePath = EltemexUtilShared.buildPartsFileNamePath(aircraftReg, scanControlId);
            returnFlag = EltemexUtil.deleteFile(partsFileNamePath);
            if (returnFlag < 0)
            {
                sb.Append("Unable to delete ");
                sb.Append(partsFileNamePath);
                sb.Append("\n");
            }


            // Delete GUI images
            EltemexUtil.deleteFilesWithPattern(EltemexUtilShared.buildGuiImageFileNamePattern(aircraftReg, scanControlId));

            errorMsg = sb.ToString();

        }

        public static void ShowKeyboard(EditText userInput, Android.App.Application application)
        {
            // Focuses the field before forcing the soft keyboard so typed input goes to it.
            // ToggleSoftInput flips the keyboard's state, so calling it while the keyboard is
            // already shown can hide it.
            userInput.RequestFocus();
            InputMethodManager imm = (InputMethodManager)application.GetSystemService(Context.InputMethodService);
            imm.ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.None);
        }


        public static void HideKeyboard(EditText userInput, Android.App.Application application)
        {
            InputMethodManager imm = (InputMethodManager)application.GetSystemService(Context.InputMethodService);
            // Hides the keyboard from the window holding userInput; flags 0 adds no extra
            // conditions on hiding.
            imm.HideSoftInputFromWindow(userInput.WindowToken, 0);
        }

        /// <summary>
        /// Returns false both when Bluetooth is off and when reading the adapter throws, as on a
        /// device without an adapter where DefaultAdapter is null.
        /// </summary>
        public static bool isBluetoothEnabled()
        {
            try
            {
                return BluetoothAdapter.DefaultAdapter.IsEnabled;
            }
            catch
            {
                return false;
            }
        }

        public static string generateUniqueReaderId()
        {
            return Build.Model + "_" + Build.Serial;
        }

        public static string getDeviceType()
        {
            return Build.Manufacturer.ToUpper() + "_" + Build.Model;
        }

        public static string getDeviceOS()
        {
            // For example, release "9" and SDK "28" give "Android 9 (API:28)".
            return ("Android " + Build.VERSION.Release + " (API:" + Build.VERSION.Sdk +")");
        }

        /// <summary>
        /// Reads the whole error body and, when it contains &lt;ERROR&gt; in any letter case,
        /// returns "(code) message" taken from the ERRORCODE and ERRORMESSAGE elements. For
        /// example, "&lt;Error&gt;&lt;ErrorCode&gt;12&lt;/ErrorCode&gt;&lt;ErrorMessage&gt;Bad
        /// id&lt;/ErrorMessage&gt;&lt;/Error&gt;" gives "(12) Bad id". Without &lt;ERROR&gt; it
        /// returns an empty string. If either element is missing, Substring throws; the callers
        /// catch that and keep the status text.
        /// </summary>
        public static string getInternalError(WebResponse errResp)
        {
            string retVal = string.Empty;

            using (System.IO.Stream streamResponse = errResp.GetResponseStream())
            {
                System.IO.StreamReader oStreamReader = new System.IO.StreamReader(streamResponse);
                string internalError = oStreamReader.ReadToEnd();
                if (internalError.ToUpper().IndexOf("<ERROR>") > -1)
                {
                    // Each start index points just past the opening tag, and each length is the
                    // distance from there to the closing tag, all found in the upper-cased copy.
                    retVal = "(" + internalError.Substring(internalError.ToUpper().IndexOf("<ERRORCODE>") + "<ERRORCODE>".Length,
                           (internalError.ToUpper().IndexOf("</ERRORCODE>") - internalError.ToUpper().IndexOf("<ERRORCODE>") - "<ERRORCODE>".Length)) + ") " +
                           internalError.Substring(internalError.ToUpper().IndexOf("<ERRORMESSAGE>") + "<ERRORMESSAGE>".Length,
                           (internalError.ToUpper().IndexOf("</ERRORMESSAGE>") - internalError.ToUpper().IndexOf("<ERRORMESSAGE>") - "<ERRORMESSAGE>".Length));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Uses the Bluetooth adapter's name as the device name, or an empty string when it cannot
        /// be read.
        /// </summary>
        public static string getDeviceName()
        {
            try
            {
                return (BluetoothAdapter.DefaultAdapter.Name);
            }
            catch
            {
                return "";
            }
        }

        public static void playBeep()
        {
            // Plays a 100 ms tone at volume 100 (the top of ToneGenerator's 0-100 range) on the
            // default notification stream. Any failure, such as the generator not initialising, is
            // swallowed so a beep never interrupts the caller.
            try
            {
                ToneGenerator tg = new ToneGenerator(Android.Media.Stream.NotificationDefault, 100);
                tg.StartTone(Tone.CdmaAlertCallGuard, 100);
            }
            catch { }
        }

      
        
        
        #endregion

    }
}
