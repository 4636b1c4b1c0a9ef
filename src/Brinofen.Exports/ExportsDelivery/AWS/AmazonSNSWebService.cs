/*
 * Publishes a file's text as one message to an Amazon SNS topic whose ARN is passed as the
 * endpoint address. DeliveryFile reads the whole file and tries the AWS SDK first. If that reports
 * failure, it runs the AWS command-line tool and throws only when both fail. Each failure is
 * written as an audit entry through LogFailure, and QuoteArgument escapes values so the command
 * line receives each one as a single argument.
 */
using Amazon;
using Amazon.Runtime;
using Amazon.SimpleNotificationService;
using Amazon.SimpleNotificationService.Model;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using RENVATEC.Utilities;
using Brinofen.BusinessObjects;
using static Brinofen.BusinessObjects.AuditItem;
using Brinofen.Configuration;
using Brinofen.Exports.Interfaces;
using Brinofen.Services;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml.Serialization;

namespace Brinofen.Exports.ExportsDelivery.AWS
{
    /// <summary>
    /// This classes send message to Amazon SNS. 
    /// The expected endpoint of WebService is AWS SNS topic ARN.
    /// </summary>
    public class AmazonSNSWebService : IWebServiceDelivery
    {
        public void DeliverStream(string fileName, Stream stream, string endpointAddress, string clientCertificate, string partnerId, string password)
        {
            // Only file-based delivery is implemented; callers using this method always get
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public void DeliveryFile(long entityID, string fileName, string endpointAddress, string clientCertificate, string partnerId, string username, string password, string storeNumber)
        {
            try
            {
                var inputContent = string.Empty;
                // A missing file is silently skipped: nothing is published and no exception is
                // raised.
                if (File.Exists(fileName))
                {
                    using (var reader = new StreamReader(fileName))
                    {
                        inputContent = reader.ReadToEnd();
                    }

                    // Parameters are reused for the SDK call: clientCertificate is the access key,
                    // password is the secret key and partnerId is the region system name.
                    if (!SendFileWithSdk(endpointAddress, clientCertificate, partnerId, password, inputContent))
                    {
                        // Workaround
                        if (!UploadFileWithAwsCli(endpointAddress, username, inputContent))
                        {
                            throw new InvalidOperationException("The message could not be published with the SDK nor with the AWS command line.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Enterprise Library returns true when the "Service Policy" asks for a rethrow;
                // only then is the failure audited and rethrown, otherwise the exception is
                // swallowed here.
                if (ExceptionPolicy.HandleException(ex, "Service Policy"))
                {
                    LogFailure(string.Format("Amazon SNS message publish failed. EntityId:{0}, FileName:{1}, EndpointAddress:{2}, ErrorDetail:{3}", entityID, fileName, endpointAddress, ex.Message));

                    throw;
                }
            }
        }


        private void LogFailure(string logMessage)
        {
            // Every failure, from either path, is audited under this one fixed event in the
            // export/import category.
            var auditEvent = AuditEvent.FronterErrorLogFileUploadToTORMENEXWebServiceFailed;
            var description = EnumUtils<AuditEvent>.GetDescription(auditEvent);
            var auditItem = new AuditItem();
            var stdAuditItem = AuditService.GetStandardAuditItem(AuditCategory.ExportImportFunctions, auditEvent, description, logMessage);
            
            AuditService.Audit(new AuditableItem(stdAuditItem));
        }

        private bool SendFileWithSdk(string endpointAddress, string clientCertificate, string partnerId, string password, string inputContent)
        {
            var region = this.GetRegion(partnerId);
            var isSent = true;

            // The region comes from partnerId and falls back to us-east-1 when it is not
            // recognised.
            using var client = new AmazonSimpleNotificationServiceClient(new BasicAWSCredentials(clientCertificate, password), region);
            var request = new PublishRequest();

            request.TopicArn = endpointAddress;
            request.Message = inputContent;

            var response = new PublishResponse();

            try
            {
                // Blocks synchronously on the async publish, so the fallback only starts after the
                // SDK attempt has finished.
                response = client.PublishAsync(request).GetAwaiter().GetResult();

                var requestId = response.ResponseMetadata.RequestId;
                if (response.HttpStatusCode == HttpStatusCode.OK)
                {
                    isSent = true;
                }
            }
            catch (Exception ex)
            {
                LogFailure(string.Format("Amazon SNS message publish failed. Region:{0}, EndpointAddress:{1}, ErrorDetail:{2}", region, endpointAddress, ex.Message));
                isSent = false;
            }

            // False is returned only when the publish call throws; any response that comes back
            // leaves the result true.
            return isSent;
        }

        /// <summary>
        /// Workaround:
        /// SDK fails with error The request was aborted: Could not create SSL/TLS secure channel.
        /// </summary>
        /// <param name="endpointAddress"></param>
        /// <param name="inputContent"></param>
        /// <returns></returns>
        private bool UploadFileWithAwsCli(string endpointAddress, string username, string inputContent)
        {
            try
            {
                // Both the topic ARN and the whole file content are passed as quoted arguments, so
                // content with quotes or spaces stays one argument.
                var command = string.Format("sns publish --topic {0} --message {1}", QuoteArgument(endpointAddress), QuoteArgument(inputContent));

                // A non-empty username selects a named AWS CLI profile; otherwise the CLI's
                // default credentials are used.
                if (!string.IsNullOrEmpty(username)) // use a named user profile
                {
                    command += string.Format(" --profile {0}", QuoteArgument(username));
                }

                var psi = new ProcessStartInfo
                {
                    FileName = Path.Combine(MxAppSettings.AwscliPath, "aws.exe"),
                    Arguments = command,
                    WindowStyle = ProcessWindowStyle.Hidden
                };

                using var process = new Process { StartInfo = psi };
                process.Start();
                // Waits with no timeout until the CLI process exits.
                process.WaitForExit();

                // Success is judged only by exit code 0; the CLI's output is not read.
                return process.ExitCode == 0 ? true : false;
            }
            catch (Exception ex)
            {
                LogFailure(string.Format("Amazon SNS message publish failed. From Cli, EndpointAddress:{0}, ErrorDetail:{1}", endpointAddress, ex.Message));

                return false;
            }
        }

        /// <summary>
        /// Quotes a value as a single command line argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Null or empty becomes "" so the argument position is still kept.
            if (string.IsNullOrEmpty(value))
            {
                return "\"\"";
            }

            var builder = new StringBuilder("\"");
            var backslashes = 0;

            foreach (var character in value)
            {
                // Backslashes are counted rather than written, because how many are emitted
                // depends on whether a quote follows.
                if (character == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (character == '"')
                {
                    // Backslashes before a quote are doubled and one more escapes the quote; for
                    // example a\"b becomes "a\\\"b".
                    builder.Append('\\', backslashes * 2 + 1);
                    builder.Append('"');
                }
                else
                {
                    builder.Append('\\', backslashes);
                    builder.Append(character);
                }

                backslashes = 0;
            }

            // Trailing backslashes are doubled so they do not escape the closing quote; for
            // example C:\dir\ becomes "C:\dir\\".
            builder.Append('\\', backslashes * 2);
            builder.Append('"');

            return builder.ToString();
        }


        private RegionEndpoint GetRegion(string regionName)
        {
            // Matches on SystemName, such as eu-west-1.
            return RegionEndpoint
                        .EnumerableAllRegions
                        .ToList()
                        .SingleOrDefault(x => x.SystemName == regionName) ?? RegionEndpoint.USEast1;
        }
    }
}
