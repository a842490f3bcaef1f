/*
 * Reports an item's status to a web endpoint. It builds a modify_item.php query from the host's
 * manager credentials, a serial number and a numeric status code, fetches it with WebClient, and
 * maps the reply to success or failure. The two SetVesStatus overloads differ only in where the
 * serial number comes from.
 */
using System;
using System.Security.Cryptography;
using Teldalia.Client.Shared.Export;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Teldalia.Common.Generic;
using System.Net;
namespace Teldalia.Client.ExportMonitor
{
    class VESHttpRequest
    {
        /// <summary>
        /// The serial number is the upload item's RequestNo. Statuses map to codes as Wait 0,
        /// Processing 1, Complete 2 and Reject 3; any other value leaves req_status empty.
        /// </summary>
        public VESResponse SetVesStatus(ExportTaskItem taskItem, VESUploadItem vesuploaditem, VESStatus status)
        {
            WebClient wc = new WebClient();

            string managerID = taskItem.veshost.VesWebManagerID;
            string managerPW = taskItem.veshost.VesWebManagerPW;

            string req_serialNo = vesuploaditem.RequestNo.ToString();
            string req_status = "";


            switch (status)
            {
                case VESStatus.Wait:
                    req_status = "0";
                    break;
                case VESStatus.Processing:
                    req_status = "1";
                    break;
                case VESStatus.Complete:
                    // Complete also sends limitdate and playlimitdate fourteen days after now,
                    // formatted by DateTime.ToString with the current culture.
                    req_status = "2" + "&limitdate=" + DateTime.Now.AddDays(14).ToString() + "&playlimitdate= " + DateTime.Now.AddDays(14).ToString();
                    break;
                case VESStatus.Reject:
                    // Reject appends the reason taken from taskItem.EncryptItem, not from the
                    // upload item.
                    req_status = "3" + "&req_reject=" + taskItem.EncryptItem.RejectReason;
                    break;
            }



            string response = "";
            try
            {
                if (taskItem.veshost.VesWebHost.IndexOf("http://", StringComparison.Ordinal) < 0 && taskItem.veshost.VesWebHost.IndexOf("https://", StringComparison.Ordinal) < 0)
                    taskItem.veshost.VesWebHost = "http://" + taskItem.veshost.VesWebHost;


                // Sends a GET to modify_item.php under the host, with credentials, serial number
                // and status in the query string.
                response = wc.DownloadString(taskItem.veshost.VesWebHost + "/modify_item.php?req_userid=" + managerID +
                                                        "&req_passwd=" + managerPW +
                                                        "&req_serialNo=" + req_serialNo +
                                                        "&req_status=" + req_status);


                LogWriter.WriteLogEntry("[VES]" + response);
                // Any reply that contains OK at any position counts as success; the comparison is
                // ordinal and case-sensitive.
                if (response.IndexOf("OK", StringComparison.Ordinal) >= 0)
                {
                    return VESResponse.Sucess;
                }
                else
                {
                    return VESResponse.Fail;
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged together with the reply read so far, which is empty if
                // DownloadString threw, and is reported as Fail; callers never see the exception.
                LogWriter.WriteLogEntry(response, ex);
                return VESResponse.Fail;
            }

        }


        /// <summary>
        /// Sends the same request as the other overload, but the serial number is the item's
        /// EncryptID string.
        /// </summary>
        public VESResponse SetVesStatus(ExportTaskItem taskItem, VESItem vesitem, VESStatus status)
        {
            WebClient wc = new WebClient();

            string managerID = taskItem.veshost.VesWebManagerID;
            string managerPW = taskItem.veshost.VesWebManagerPW;

            string req_serialNo = vesitem.EncryptID;
            string req_status = "";

            switch (status)
            {
                case VESStatus.Wait:
                    req_status = "0";
                    break;
                case VESStatus.Processing:
                    req_status = "1";
                    break;
                case VESStatus.Complete:
                    req_status = "2" + "&limitdate=" + DateTime.Now.AddDays(14).ToString() + "&playlimitdate= " + DateTime.Now.AddDays(14).ToString();
                    break;
                case VESStatus.Reject:
                    req_status = "3" + "&req_reject=" + taskItem.EncryptItem.RejectReason;
                    break;
            }

            string response = "";
            try
            {
                if (taskItem.veshost.VesWebHost.IndexOf("http://", StringComparison.Ordinal) < 0 && taskItem.veshost.VesWebHost.IndexOf("https://", StringComparison.Ordinal) < 0)
                    taskItem.veshost.VesWebHost = "http://" + taskItem.veshost.VesWebHost;

                response = wc.DownloadString(taskItem.veshost.VesWebHost + "/modify_item.php?req_userid=" + managerID +
                                                        "&req_passwd=" + managerPW +
                                                        "&req_serialNo=" + req_serialNo +
                                                        "&req_status=" + req_status);


                LogWriter.WriteLogEntry("[VES]" + response);
                if (response.IndexOf("OK", StringComparison.Ordinal) >= 0)
                {
                    return VESResponse.Sucess;
                }
                else
                {
                    return VESResponse.Fail;
                }

            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(response, ex);
                return VESResponse.Fail;
            }

        }
    }

}
