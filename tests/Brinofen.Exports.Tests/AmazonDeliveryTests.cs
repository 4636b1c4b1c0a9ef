/*
 * Tests AmazonS3WebService and AmazonSNSWebService end to end against a local AWS-compatible
 * server run by stubs/moto.sh, and reads the results back with AWS SDK clients. MotoServer is an
 * xUnit class fixture, so one server serves every test in the class. It picks a free port, starts
 * the server and sets AWS_ENDPOINT_URL to its address, which the services and the test clients are
 * expected to use. Because the server is shared, each test uses its own bucket or topic name. Each
 * test also replaces DataStore.Current so audit assertions see only its own items.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.SimpleNotificationService;
using Amazon.SimpleNotificationService.Model;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;
using Brinofen.Exports.ExportsDelivery.AWS;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Exports.Tests
{
    public class MotoServer : IDisposable
    {
        private readonly string script;

        public MotoServer()
        {
            // Binding to port 0 lets the OS choose a free port; the listener is stopped again so
            // the script can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var directory = new DirectoryInfo(AppContext.BaseDirectory);
            // Walks up from the test output directory to the first ancestor that holds
            // stubs/moto.sh, so the script must exist somewhere above the build output.
            while (!File.Exists(Path.Combine(directory.FullName, "stubs", "moto.sh")))
            {
                directory = directory.Parent;
            }
            script = Path.Combine(directory.FullName, "stubs", "moto.sh");
            Run("start " + Port);
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", Url);
        }

        public int Port { get; }

        public string Url => "http://127.0.0.1:" + Port;

        private void Run(string arguments)
        {
            // The script path is quoted so a path with spaces stays one argument, and stderr is
            // read to the end before WaitForExit so a full pipe cannot block the child process.
            using (var process = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" " + arguments) { RedirectStandardError = true }))
            {
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                // A non-zero exit becomes an InvalidOperationException that carries the script's
                // error output.
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("stubs/moto.sh " + arguments + " failed: " + error);
                }
            }
        }

        public void Dispose()
        {
            // The variable is cleared before the server stops, so nothing created later still
            // points at it.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL", null);
            Run("stop " + Port);
        }
    }

    public class AmazonDeliveryTests : IClassFixture<MotoServer>, IDisposable
    {
        private static readonly BasicAWSCredentials Credentials = new BasicAWSCredentials("testing", "testing");
        private readonly MotoServer moto;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder, which
        /// Dispose removes with its contents.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "AmazonDeliveryTests-" + Guid.NewGuid().ToString("N"));

        public AmazonDeliveryTests(MotoServer moto)
        {
            this.moto = moto;
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string WriteExport(string name, string content)
        {
            var fileName = Path.Combine(folder, name);
            File.WriteAllText(fileName, content);
            return fileName;
        }

        private static async Task<AmazonS3Client> CreateBucket(string bucket)
        {
            var s3 = new AmazonS3Client(Credentials, RegionEndpoint.USEast1);
            await s3.PutBucketAsync(bucket);
            return s3;
        }

        private static async Task<string> ReadObject(AmazonS3Client s3, string bucket, string key)
        {
            using (var response = await s3.GetObjectAsync(bucket, key))
            using (var reader = new StreamReader(response.ResponseStream))
            {
                return await reader.ReadToEndAsync();
            }
        }

        [Fact]
        public async Task S3DeliveryFileLandsInTheBucket()
        {
            DataStore.Current = new DataStore();
            var s3 = await CreateBucket("exports-file");
            var content = "<CashDaySummary Store=\"1204\" Total=\"1520.75\" />";
            var fileName = WriteExport("CashDaySummary_1204.xml", content);

            // The service is given a different region from the us-east-1 client that made the
            // bucket. The test still expects exactly one object stored under the bare file name,
            // with the UTF-8 byte count as its size, and no audit item.
            new AmazonS3WebService().DeliveryFile(1204, fileName, "s3://exports-file", "testing", "eu-west-1", null, "testing", "1204");

            var listed = (await s3.ListObjectsV2Async(new ListObjectsV2Request { BucketName = "exports-file" })).S3Objects;
            var item = Assert.Single(listed);
            Assert.Equal("CashDaySummary_1204.xml", item.Key);
            Assert.Equal(Encoding.UTF8.GetByteCount(content), item.Size);
            Assert.Equal(content, await ReadObject(s3, "exports-file", item.Key));
            Assert.Empty(DataStore.Current.AuditItems);
        }

        [Fact]
        public void S3DeliveryFileToAMissingBucketThrowsAndIsAudited()
        {
            DataStore.Current = new DataStore();
            var fileName = WriteExport("CashDaySummary_1205.xml", "<CashDaySummary Store=\"1205\" />");

            Assert.Throws<InvalidOperationException>(() =>
                new AmazonS3WebService().DeliveryFile(1205, fileName, "s3://no-such-bucket", "testing", "us-east-1", null, "testing", "1205"));

            // A failed upload must raise InvalidOperationException and leave exactly one
            // FailedAmazonS3Upload audit item that names the endpoint it was given.
            var audit = Assert.Single(DataStore.Current.AuditItems);
            Assert.Equal(AuditItem.AuditEvent.FailedAmazonS3Upload, audit.Event);
            Assert.Contains("EndpointAddress:s3://no-such-bucket", audit.LogMessage);
        }

        [Fact]
        public async Task S3DeliverStreamRetriesWithTheWholeStream()
        {
            DataStore.Current = new DataStore();
            var content = "<ProductMix Store=\"89\" Items=\"4\" />";
            // The bucket appears only about 500 ms after DeliverStream starts, so the first upload
            // attempt finds no bucket. The test passes only if a retry sends the whole content
            // again rather than the remainder of an already-read stream.
            var bucketCreated = Task.Delay(500).ContinueWith(_ => CreateBucket("exports-retry")).Unwrap();

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(content)))
            {
                new AmazonS3WebService().DeliverStream("ProductMix_89.xml", stream, "exports-retry", "testing", "us-east-1", "testing");
            }

            // Awaiting bucketCreated also yields the client used to read the object back.
            Assert.Equal(content, await ReadObject(await bucketCreated, "exports-retry", "ProductMix_89.xml"));
        }

        [Fact]
        public async Task S3DeliverStreamLandsUnderItsKey()
        {
            DataStore.Current = new DataStore();
            var s3 = await CreateBucket("exports-stream");
            var content = "<ProductMix Store=\"88\" Items=\"3\" />";

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(content)))
            {
                // A key with a folder prefix is kept exactly as given.
                new AmazonS3WebService().DeliverStream("daily/ProductMix_88.xml", stream, "exports-stream", "testing", "us-east-1", "testing");
            }

            Assert.Equal(content, await ReadObject(s3, "exports-stream", "daily/ProductMix_88.xml"));
        }

        [Fact]
        public async Task SnsDeliveryFilePublishesTheFileContent()
        {
            DataStore.Current = new DataStore();
            var sns = new AmazonSimpleNotificationServiceClient(Credentials, RegionEndpoint.USEast1);
            var topicArn = (await sns.CreateTopicAsync("exports-delivered")).TopicArn;
            var content = "<ItemCosts Store=\"7\"><Item Id=\"42\" Cost=\"1.25\" /></ItemCosts>";
            var fileName = WriteExport("ItemCosts_7.xml", content);

            new AmazonSNSWebService().DeliveryFile(7, fileName, topicArn, "testing", "us-east-1", null, "testing", "7");

            string json;
            using (var http = new HttpClient())
            {
                // The published message is read from the server's own state dump, where each topic
                // lists its sent_notifications; the test takes the second element of an entry as
                // the message.
                json = await http.GetStringAsync(moto.Url + "/moto-api/data.json");
            }
            var topic = JObject.Parse(json)["sns"]["Topic"].Single(t => (string)t["arn"] == topicArn);
            var sent = Assert.Single(topic["sent_notifications"]);
            Assert.Equal(content, (string)sent[1]);
            Assert.Empty(DataStore.Current.AuditItems);
        }

        [Fact]
        public void SnsPublishToUnknownTopicThrowsAndIsAudited()
        {
            DataStore.Current = new DataStore();
            // This ARN is never created, so publishing to it must fail.
            var topicArn = "arn:aws:sns:us-east-1:123456789012:no-such-topic";
            var fileName = WriteExport("ItemCosts_9.xml", "<ItemCosts Store=\"9\" />");

            Assert.Throws<InvalidOperationException>(() =>
                new AmazonSNSWebService().DeliveryFile(9, fileName, topicArn, "testing", "us-east-1", null, "testing", "9"));

            // First is used rather than Single, so other audit items may also be written.
            var audit = DataStore.Current.AuditItems.First();
            Assert.Equal(AuditItem.AuditCategory.ExportImportFunctions, audit.Category);
            Assert.Equal(AuditItem.AuditEvent.FronterErrorLogFileUploadToTORMENEXWebServiceFailed, audit.Event);
            Assert.Contains("EndpointAddress:" + topicArn, audit.LogMessage);
        }
    }
}
