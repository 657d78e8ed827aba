// STAND-IN: replaces the RalnoDex HR web service that LanbeLio's RalnoDexApiClient posts to, which
// can't be had here. It answers the two calls the client makes, on the loopback address only:
//   POST /api/public/biometric/server-time         200 with the server's current time
//   POST /api/public/biometric/device-sync-bundle  200 with the serial number and the counts of
//                                                  users and logs received; 400 where the body is
//                                                  not JSON or has no serialNumber
//   anything else                                  404
// Usage: dotnet run --project stubs/RalnoDexServer -- <port>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace RalnoDexServer
{
    internal static class Program
    {
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port) || port <= 0 || port > 65535)
            {
                Console.WriteLine("Usage: RalnoDexServer <port>");
                return 2;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("RalnoDex stand-in listening on http://127.0.0.1:" + port + " and http://localhost:" + port + " (Ctrl+C stops it)");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Request failed: " + ex.Message);
                    context.Response.Abort();
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            int status;
            object answer;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            if (request.HttpMethod == "POST" && path == "/api/public/biometric/server-time")
            {
                status = 200;
                answer = new { success = true, serverTime = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:sszzz") };
            }
            else if (request.HttpMethod == "POST" && path == "/api/public/biometric/device-sync-bundle")
            {
                answer = ReadSyncBundle(body, out status);
            }
            else
            {
                status = 404;
                answer = new { success = false, error = "Not found: " + request.HttpMethod + " " + request.Url.AbsolutePath };
            }

            byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(answer, JsonOptions));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();

            Console.WriteLine("{0:HH:mm:ss} {1} {2} {3} ({4} bytes in)", DateTime.Now, request.HttpMethod, request.Url.AbsolutePath, status, body.Length);
        }

        private static object ReadSyncBundle(string body, out int status)
        {
            status = 400;
            JsonDocument document;
            try
            {
                document = JsonDocument.Parse(body);
            }
            catch (JsonException ex)
            {
                return new { success = false, error = "The body is not valid JSON: " + ex.Message };
            }

            using (document)
            {
                JsonElement root = document.RootElement;
                JsonElement serial;
                if (root.ValueKind != JsonValueKind.Object
                    || !root.TryGetProperty("serialNumber", out serial)
                    || serial.ValueKind != JsonValueKind.String
                    || string.IsNullOrWhiteSpace(serial.GetString()))
                {
                    return new { success = false, error = "serialNumber is required." };
                }

                status = 200;
                return new
                {
                    success = true,
                    serialNumber = serial.GetString(),
                    usersReceived = CountOf(root, "users"),
                    logsReceived = CountOf(root, "logs")
                };
            }
        }

        private static int CountOf(JsonElement root, string name)
        {
            JsonElement list;
            return root.TryGetProperty(name, out list) && list.ValueKind == JsonValueKind.Array ? list.GetArrayLength() : 0;
        }
    }
}
