/*
 * Talks to the remote attendance server over HTTPS POST. It provides a base URL read from app
 * settings, a connectivity probe, and an upload of one device's users and punch logs as a JSON
 * document built by hand. Each public call takes the caller's URL or falls back to
 * DefaultServerBaseUrl, writes a UTF-8 body, and reports the outcome through a bool and out
 * parameters instead of throwing. The two DefaultAdms properties are not used here; they only
 * expose app-setting values with fixed fallbacks. PushSyncBundle passes every string field through
 * EscapeJson, and it serializes the record types defined in ZkDeviceClient.cs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace LanbeLio
{
    public class RalnoDexApiClient
    {
        /// <summary>
        /// A trailing slash is removed so callers can append paths that start with '/'. For
        /// example, a setting ending in '.../' plus '/api/...' does not produce a double slash.
        /// </summary>
        public static string DefaultServerBaseUrl
        {
            get
            {
                string configVal = ConfigurationManager.AppSettings["RalnoDexApiBaseUrl"];
                if (!string.IsNullOrWhiteSpace(configVal))
                {
                    return configVal.TrimEnd('/');
                }
                return "https://api.hrms-cloud.example";
            }
        }

        /// <summary>
        /// Returns the setting trimmed of whitespace, or a built-in host name when the setting is
        /// missing or blank. Unlike DefaultServerBaseUrl, it does no scheme or slash handling.
        /// </summary>
        public static string DefaultAdmsUrl
        {
            get
            {
                string val = ConfigurationManager.AppSettings["DefaultAdmsPushUrl"];
                return string.IsNullOrWhiteSpace(val) ? "api.hrms-cloud.example" : val.Trim();
            }
        }

        /// <summary>
        /// The port is kept as text and defaults to "80" when the setting is blank; no numeric
        /// check is made here.
        /// </summary>
        public static string DefaultAdmsPort
        {
            get
            {
                string val = ConfigurationManager.AppSettings["DefaultAdmsPushPort"];
                return string.IsNullOrWhiteSpace(val) ? "80" : val.Trim();
            }
        }

        /// <summary>
        /// Returns true only for status 200, with responseBody holding the reply. On exceptions it
        /// returns false with a message in error. A 2xx status other than 200 also returns false,
        /// but leaves error null.
        /// </summary>
        public static bool TestServerConnectivity(string baseUrl, out string responseBody, out string error)
        {
            responseBody = null;
            error = null;

            try
            {
                // This is a process-wide ServicePointManager setting, so it also applies to any
                // other HttpWebRequest the application makes afterwards.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                // A blank baseUrl falls back to the configured default. Otherwise the value is
                // trimmed and stripped of trailing slashes before the endpoint path is appended.
                string url = (string.IsNullOrWhiteSpace(baseUrl) ? DefaultServerBaseUrl : baseUrl.Trim().TrimEnd('/')) + "/api/public/biometric/server-time";
                
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                // Timeout limits the wait for the response, and ReadWriteTimeout limits each
                // stream read or write. Both are 8 seconds, so a blocked network fails the probe
                // quickly.
                request.Timeout = 8000;
                request.ReadWriteTimeout = 8000;

                byte[] postData = Encoding.UTF8.GetBytes("{\"client\":\"RalnoDex-Device-Manager\"}");
                // ContentLength must be set before GetRequestStream. It is the byte count of the
                // UTF-8 body, not its character count.
                request.ContentLength = postData.Length;

                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(postData, 0, postData.Length);
                }

                // HttpWebRequest throws WebException for 4xx and 5xx replies, so this block is
                // reached only for statuses it does not treat as errors.
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    responseBody = reader.ReadToEnd();
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException webEx)
            {
                // Closes the error response so its connection is released. Unlike PushSyncBundle,
                // this method does not read the server's error body.
                if (webEx.Response != null) webEx.Response.Close();
                error = "Unable to reach RalnoDex server. Your firewall or network may be blocking outbound HTTPS.\n\nDetails: " + webEx.Message;
                return false;
            }
            catch (Exception ex)
            {
                error = "Server connectivity test failed: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Backslashes are escaped first, so the backslashes added later for quotes, newlines and
        /// tabs are not doubled again. Carriage returns are dropped, so a CR LF line break becomes
        /// a single escaped newline. Null and empty both give an empty string, so null fields are
        /// sent as empty JSON strings.
        /// </summary>
        private static string EscapeJson(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            return s.Replace("\\", "\\\\")
                    .Replace("\"", "\\\"")
                    .Replace("\r", "")
                    .Replace("\n", "\\n")
                    .Replace("\t", "\\t");
        }

        /// <summary>
        /// Sends one POST carrying the serial number, every user and every log; null lists are sent
        /// as empty arrays. Returns true only on status 200. Failures return false with a message
        /// in error instead of throwing.
        /// </summary>
        public static bool PushSyncBundle(string baseUrl, string serialNumber, List<HardwareUserRecord> users, List<AttendanceLogRecord> logs, out string responseBody, out string error)
        {
            responseBody = null;
            error = null;

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                string url = (string.IsNullOrWhiteSpace(baseUrl) ? DefaultServerBaseUrl : baseUrl.Trim().TrimEnd('/')) + "/api/public/biometric/device-sync-bundle";

                StringBuilder jsonBuilder = new StringBuilder();
                // Fields are written in a fixed order. Strings go through EscapeJson, and booleans
                // are written as the JSON literals true and false.
                jsonBuilder.Append("{\"serialNumber\":\"").Append(EscapeJson(serialNumber)).Append("\",");
                jsonBuilder.Append("\"users\":[");
                if (users != null)
                {
                    for (int i = 0; i < users.Count; i++)
                    {
                        var u = users[i];
                        // A comma is written before every element except the first, so three users
                        // give {..},{..},{..} with no trailing comma.
                        if (i > 0) jsonBuilder.Append(",");
                        jsonBuilder.Append("{")
                            .Append("\"biometricId\":\"").Append(EscapeJson(u.BiometricId)).Append("\",")
                            .Append("\"name\":\"").Append(EscapeJson(u.Name)).Append("\",")
                            .Append("\"cardNumber\":\"").Append(EscapeJson(u.CardNumber)).Append("\",")
                            .Append("\"fingerprintCount\":").Append(u.FingerprintCount).Append(",")
                            .Append("\"hasFace\":").Append(u.HasFace ? "true" : "false").Append(",")
                            .Append("\"hasCard\":").Append(u.HasCard ? "true" : "false").Append(",")
                            .Append("\"hasPassword\":").Append(u.HasPassword ? "true" : "false").Append(",")
                            .Append("\"privilege\":\"").Append(EscapeJson(u.Privilege)).Append("\",")
                            .Append("\"enabled\":").Append(u.Enabled ? "true" : "false")
                            .Append("}");
                    }
                }
                jsonBuilder.Append("],");

                jsonBuilder.Append("\"logs\":[");
                if (logs != null)
                {
                    for (int i = 0; i < logs.Count; i++)
                    {
                        var l = logs[i];
                        if (i > 0) jsonBuilder.Append(",");
                        jsonBuilder.Append("{")
                            .Append("\"employeeCode\":\"").Append(EscapeJson(l.EmployeeCode)).Append("\",")
                            .Append("\"punchTime\":\"").Append(l.PunchTime.ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture)).Append("\",")
                            .Append("\"verificationMode\":\"").Append(EscapeJson(l.VerificationMode)).Append("\",")
                            .Append("\"punchType\":\"").Append(EscapeJson(l.PunchType)).Append("\"")
                            .Append("}");
                    }
                }
                // Closes the logs array and the root object that was opened with the serialNumber
                // field.
                jsonBuilder.Append("]}");

                byte[] postData = Encoding.UTF8.GetBytes(jsonBuilder.ToString());

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                // Sets 60-second limits on the response and on each stream read or write, allowing
                // for a body that grows with the number of users and logs.
                request.Timeout = 60000;
                request.ReadWriteTimeout = 60000;
                request.ContentLength = postData.Length;

                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(postData, 0, postData.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    responseBody = reader.ReadToEnd();
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException webEx)
            {
                string detail = "";
                try
                {
                    // Protocol errors carry the server's reply, and its body is appended to the
                    // message so the caller sees the server's own explanation.
                    if (webEx.Response != null)
                    {
                        using (StreamReader reader = new StreamReader(webEx.Response.GetResponseStream(), Encoding.UTF8))
                            detail = "\nServer Response: " + reader.ReadToEnd();
                    }
                }
                catch { }
                error = "Failed to push data to RalnoDex: " + webEx.Message + detail;
                return false;
            }
            catch (Exception ex)
            {
                error = "Sync push failed: " + ex.Message;
                return false;
            }
        }
    }
}
