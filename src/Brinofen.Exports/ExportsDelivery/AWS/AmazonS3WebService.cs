/*
 * Uploads export files and streams to Amazon S3. DeliveryFile tries the AWS SDK TransferUtility
 * first and, when that reports failure, falls back to running the AWS command line tool, raising
 * an error when both report failure. DeliverStream sends an already open stream through the SDK
 * with its own retry loop. Both paths turn the partner ID into a region and the endpoint address
 * into a bucket name, and both write an audit entry for a failure they rethrow.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Amazon;
using Amazon.S3;
using RENVATEC.Utilities;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Brinofen.Exports.Interfaces;
using Brinofen.Configuration;
using Brinofen.Services;
using Brinofen.BusinessObjects;
using System.Diagnostics;
namespace Brinofen.Exports.ExportsDelivery.AWS
{
    public class AmazonS3WebService : IWebServiceDelivery
    {
        public void DeliveryFile(Int64 entityID, String fileName, String endpointAddress, String clientCertificate, String partnerId, string username, string password, string storeNumber)
        {
            try
            {
                // The CLI fallback runs only when the SDK path returns false. An exception thrown
                // before the SDK helper's inner try, such as one from a null endpoint address in
                // GetBucketName, skips the fallback and goes straight to the catch.
                if (!UploadFileWithSdk(fileName, endpointAddress, clientCertificate, partnerId, password))
                {
                    if (!UploadFileWithAwsCli(fileName, endpointAddress, username))
                    {
                        throw new InvalidOperationException("The file could not be uploaded with the SDK nor with the AWS command line.");
                    }
                }
            }
            catch (Exception exc)
            {
                // HandleException returning true means the policy asks for a rethrow. The audit
                // entry is written only on that branch, so an exception the policy swallows leaves
                // no upload-failure audit.
                if (ExceptionPolicy.HandleException(exc, "Service Policy"))
                {
                    LogFailure($"Amazon S3 File upload failed. EntityId:{entityID}, FileName:{fileName}, EndpointAddress:{endpointAddress}, ErrorDetail:{exc.Message}");
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs aws.exe from the configured folder as s3 cp with the file and the endpoint, adding
        /// --profile with the username when one is given. Here the endpoint is passed whole to the
        /// CLI rather than reduced to a bucket name. Success means exit code 0, and any exception,
        /// such as a missing executable, becomes false.
        /// </summary>
        private static bool UploadFileWithAwsCli(string fileName, string endpointAddress, string username)
        {
            try
            {
                var args = $"s3 cp {QuoteArgument(fileName)} {QuoteArgument(endpointAddress)}";

                if (!string.IsNullOrEmpty(username))
                {
                    args += $" --profile {QuoteArgument(username)}";
                }
                ProcessStartInfo startinfo = new ProcessStartInfo
                {
                    UseShellExecute = true,
                    FileName = Path.Combine(MxAppSettings.AwscliPath, "aws.exe"),
                    Arguments = args,
                    WindowStyle = ProcessWindowStyle.Hidden
                };
                using Process process = new Process
                {
                    StartInfo = startinfo
                };
                process.Start();
                // Waits with no timeout, so the caller blocks for as long as the CLI runs.
                process.WaitForExit();
                return process.ExitCode == 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Quotes a value for a Windows command line. Backslashes before a double quote are doubled
        /// and the quote is escaped, and trailing backslashes are doubled so they don't escape the
        /// closing quote: a"b becomes "a\"b", C:\dir\ becomes "C:\dir\\", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", @"$1$1");
            return "\"" + escaped + "\"";
        }

        /// <summary>
        /// The clientCertificate and password values are passed as the AWS access key ID and secret
        /// key. Only the Upload call is guarded, so a failed upload returns false, while an error
        /// building the region, bucket or client propagates to the caller.
        /// </summary>
        private bool UploadFileWithSdk(string fileName, string endpointAddress, string clientCertificate, string partnerId,
            string password)
        {
            var region = GetRegion(partnerId);
            var bucketname = GetBucketName(endpointAddress);
            using var client = new AmazonS3Client(clientCertificate, password, region);
            using var fileTransferUtility = new Amazon.S3.Transfer.TransferUtility(client);
            bool uploadSuccess = true;
            try
            {
                fileTransferUtility.Upload(fileName, bucketname);
            }
            catch (Exception)
            {
                uploadSuccess = false;
            }
            return uploadSuccess;
        }

        /// <summary>
        /// partnerId carries a region system name such as us-west-2. A name that matches no known
        /// region falls back to US East 1.
        /// </summary>
        private RegionEndpoint GetRegion(string regionName)
        {
            return
                RegionEndpoint.EnumerableAllRegions.ToList()
                    .SingleOrDefault(x => x.SystemName == regionName) ?? RegionEndpoint.USEast1;
        }

        private string GetBucketName(string endPointAddress)
        {
            var bucketName = endPointAddress;
            int index = endPointAddress.IndexOf("://", StringComparison.Ordinal);
            if (index != -1)
            {
                bucketName = endPointAddress.Substring(index + 3);
            }

            return bucketName;
        }

        /// <summary>
        /// The stream goes under the key fileName and is left open (AutoCloseStream false), so the
        /// caller keeps ownership of the stream and must dispose it.
        /// </summary>
        public void DeliverStream(String fileName, Stream stream, string endpointAddress, string clientCertificate, String partnerId, string password)
        {
            bool processSuccess = false;
            // retries drops by one per failure and the method throws once it falls below zero.
            // That gives four attempts in all, with a one-second pause after each of the first
            // three failures.
            int retries = 3;
            while (!processSuccess)
            {
                try
                {
                    var region = GetRegion(partnerId);
                    var bucketname = GetBucketName(endpointAddress);
                    using var client = new AmazonS3Client(clientCertificate, password, region);
                    using var fileTransferUtility = new Amazon.S3.Transfer.TransferUtility(client);
                    fileTransferUtility.Upload(new Amazon.S3.Transfer.TransferUtilityUploadRequest { InputStream = stream, BucketName = bucketname, Key = fileName, AutoCloseStream = false });
                    processSuccess = true;
                }
                catch (Exception exc)
                {
                    retries--;
                    if (retries < 0)
                    {
                        LogFailure($"Amazon S3 File upload failed. FileName:{fileName}, EndpointAddress:{endpointAddress}, ErrorDetail:{exc.Message}");
                        throw;
                    }

                    System.Threading.Thread.Sleep(1000);
                }
            }
        }


        /// <summary>
        /// Records a FileTransfer audit with the FailedAmazonS3Upload event, that event's enum
        /// description as the detail text, and the caller's message.
        /// </summary>
        private void LogFailure(string logMessage)
        {
            var auditEvent = AuditItem.AuditEvent.FailedAmazonS3Upload;

            var detailText = EnumUtils<AuditItem.AuditEvent>.GetDescription(auditEvent);

            var auditable = new AuditableItem(AuditService.GetStandardAuditItem(AuditItem.AuditCategory.FileTransfer,
                auditEvent, detailText, logMessage));

            AuditService.Audit(auditable);
        }
    }
}
