/*
 * Exercises RalnoDexApiClient's two POST calls against a local HttpListener that serves one
 * request, records it and answers with the status and text each test sets. Each test calls the
 * client synchronously with the server's Url and then compares the recorded body as exact text, so
 * key order, escaping and spacing all count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LanbeLio;
using Xunit;

namespace LanbeLio.Tests
{
    /// <summary>
    /// Runs RalnoDexApiClient against a listener on 127.0.0.1 that records one request and gives
    /// the answer each test sets.
    /// </summary>
    public class RalnoDexApiClientTests
    {
        /// <summary>
        /// A background task waits for one request and fills the four fields before it writes the
        /// answer, so once the client call has returned they describe that request.
        /// </summary>
        private sealed class RecordingServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            /// <summary>
            /// HttpListener accepts only prefixes that end in a slash; tests add spaces or a second
            /// slash to this to see how the client cleans the base address.
            /// </summary>
            public readonly string Url = "http://127.0.0.1:" + FreePort() + "/";
            public string Method, Path, ContentType, Body;

            public RecordingServer(int status, string answer)
            {
                _listener.Prefixes.Add(Url);
                _listener.Start();
                Task.Run(() =>
                {
                    HttpListenerContext context = _listener.GetContext();
                    Method = context.Request.HttpMethod;
                    Path = context.Request.Url.AbsolutePath;
                    ContentType = context.Request.ContentType;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) Body = reader.ReadToEnd();
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    context.Response.StatusCode = status;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                });
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }

        /// <summary>
        /// Port 0 lets the operating system pick an unused loopback port, which is read and then
        /// released, so nothing listens on it right afterwards.
        /// </summary>
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void TestServerConnectivity_PostsToServerTime_AndTrimsTheBaseUrl()
        {
            // The spaces around the base address and its trailing slash must not reach the
            // request: the recorded path is the bare API path with one leading slash.
            using (var server = new RecordingServer(200, "{\"serverTime\":\"2026-12-15T10:00:00+05:30\"}"))
            {
                string body, error;
                Assert.True(RalnoDexApiClient.TestServerConnectivity("  " + server.Url + "  ", out body, out error), error);
                Assert.Equal("{\"serverTime\":\"2026-12-15T10:00:00+05:30\"}", body);
                Assert.Equal("POST", server.Method);
                Assert.Equal("/api/public/biometric/server-time", server.Path);
                Assert.Equal("{\"client\":\"RalnoDex-Device-Manager\"}", server.Body);
            }

            // Any other success code is not a pass.
            using (var server = new RecordingServer(202, "accepted"))
            {
                // A 202 is a success code, yet the check returns false, though the server's text
                // still comes back in body.
                string body, error;
                Assert.False(RalnoDexApiClient.TestServerConnectivity(server.Url, out body, out error));
                Assert.Equal("accepted", body);
            }
        }

        [Fact]
        public void TestServerConnectivity_FailsWithTheFirewallMessage_WhereNothingListens()
        {
            string body, error;
            // Nothing listens on this port, so body stays null and error starts with the fixed
            // message.
            Assert.False(RalnoDexApiClient.TestServerConnectivity("http://127.0.0.1:" + FreePort(), out body, out error));
            Assert.Null(body);
            Assert.StartsWith("Unable to reach RalnoDex server. Your firewall or network may be blocking outbound HTTPS.", error);
        }

        [Fact]
        public void PushSyncBundle_PostsEveryFieldAsTheCodeBuildsIt()
        {
            // Escaping is checked on the first name: quote, backslash, CR LF and tab come out as
            // \", \\, \n and \t, so the CR is dropped. The second user shows the defaults: a null
            // name goes as an empty string, unset counts and flags go as 0 and false, and the card
            // stays text with its leading zeros.
            var users = new List<HardwareUserRecord>
            {
                new HardwareUserRecord { BiometricId = "7", Name = "A \"B\"\\C\r\n\tD", CardNumber = "0099", FingerprintCount = 2, HasFace = true, HasCard = true, HasPassword = false, Privilege = "Super Admin", Enabled = false },
                new HardwareUserRecord { BiometricId = "8", Name = null, CardNumber = "", Privilege = "User", HasPassword = true, Enabled = true }
            };
            // The expected offset is the machine's local offset for this unzoned time, so the test
            // passes in any time zone; the time must go as yyyy-MM-ddTHH:mm:ss followed by that
            // offset.
            var logs = new List<AttendanceLogRecord>
            {
                new AttendanceLogRecord { EmployeeCode = "7", PunchTime = new DateTime(2026, 12, 14, 9, 2, 11), VerificationMode = "face", PunchType = "check_out" }
            };

            using (var server = new RecordingServer(200, "{\"ok\":true}"))
            {
                string body, error;
                Assert.True(RalnoDexApiClient.PushSyncBundle(server.Url + "/", "SN\"1", users, logs, out body, out error), error);
                Assert.Equal("{\"ok\":true}", body);
                Assert.Equal("POST", server.Method);
                Assert.Equal("/api/public/biometric/device-sync-bundle", server.Path);
                Assert.Equal("application/json", server.ContentType);
                Assert.Equal(
                    "{\"serialNumber\":\"SN\\\"1\",\"users\":[" +
                    "{\"biometricId\":\"7\",\"name\":\"A \\\"B\\\"\\\\C\\n\\tD\",\"cardNumber\":\"0099\",\"fingerprintCount\":2,\"hasFace\":true,\"hasCard\":true,\"hasPassword\":false,\"privilege\":\"Super Admin\",\"enabled\":false}," +
                    "{\"biometricId\":\"8\",\"name\":\"\",\"cardNumber\":\"\",\"fingerprintCount\":0,\"hasFace\":false,\"hasCard\":false,\"hasPassword\":true,\"privilege\":\"User\",\"enabled\":true}]," +
                    "\"logs\":[{\"employeeCode\":\"7\",\"punchTime\":\"2026-12-14T09:02:11" + new DateTimeOffset(logs[0].PunchTime).ToString("zzz") + "\",\"verificationMode\":\"face\",\"punchType\":\"check_out\"}]}",
                    server.Body);
            }

            using (var server = new RecordingServer(200, "{}"))
            {
                string body, error;
                // Null user and log lists go as empty arrays, not as null and not left out.
                Assert.True(RalnoDexApiClient.PushSyncBundle(server.Url, "SN1", null, null, out body, out error), error);
                Assert.Equal("{\"serialNumber\":\"SN1\",\"users\":[],\"logs\":[]}", server.Body);
            }
        }

        [Fact]
        public void PushSyncBundle_ReportsTheServersBody_OnARejection()
        {
            using (var server = new RecordingServer(400, "{\"error\":\"serialNumber is required.\"}"))
            {
                string body, error;
                // An empty serial number is still sent; on this 400 the server's text is not put
                // in body but appended to error after a newline and "Server Response: ", unlike
                // the 202 case, where body carried it.
                Assert.False(RalnoDexApiClient.PushSyncBundle(server.Url, "", null, null, out body, out error));
                Assert.Null(body);
                Assert.StartsWith("Failed to push data to RalnoDex: ", error);
                Assert.EndsWith("\nServer Response: {\"error\":\"serialNumber is required.\"}", error);
            }
        }
    }
}
