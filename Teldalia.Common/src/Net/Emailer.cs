using System;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;

using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Net
{
    public static class Emailer
    {
        /// <summary>
        /// Sends an email message to the given to and cc address(s).
        /// NOTE: Accepted addresslist delimiters are comma(,) and semicolon(;)
        /// </summary>
        /// <param name="to">Comma(,) or semicolon (;) separated list of email addresses</param>
        /// <param name="from">Sender address (Must be a valid address).</param>
        /// <param name="cc">Comma(,) or semicolon (;) separated list of email addresses</param>
        public static void SendMessage(string to, string from, string cc, string subject,
            string body, List<string> attachments, SmtpInfo smtpSettings)
        {
            try
            {
                // To and cc must not be null, because GetAddressArray calls Contains on them. One
                // list being fully valid is enough to pass, yet both lists are still added below.
                // A bad address in the other list then throws from MailAddress and is wrapped.
                if (!IsValidEmailAddress(to) && !IsValidEmailAddress(cc))
                    throw new EmailException("No valid mail recipient specified.");

                MailMessage msg = new MailMessage();
                // The caller's sender is used first, with the configured FromAddress as the
                // fallback.
                if (IsValidEmailAddress(from))
                    msg.From = new MailAddress(from.Trim());
                else if (IsValidEmailAddress(smtpSettings.FromAddress))
                    msg.From = new MailAddress(smtpSettings.FromAddress.Trim());
                else
                    throw new EmailException("Invalid From Address");
                foreach (string address in GetAddressArray(to))
                    msg.To.Add(new MailAddress(address));
                foreach (string address in GetAddressArray(cc))
                    msg.CC.Add(new MailAddress(address));
                if (attachments != null)
                {
                    foreach (string fpath in attachments)
                    {
                        // Attachment paths that do not exist are skipped without any error.
                        if (File.Exists(fpath))
                        {
                            Attachment data = new Attachment(fpath, "application/octet-stream");
                            msg.Attachments.Add(data);
                        }
                    }
                }
                msg.Subject = subject;
                msg.Body = body;
                SmtpClient client = new SmtpClient(smtpSettings.Host, smtpSettings.Port);
                client.EnableSsl = smtpSettings.EnableSSL;
                client.UseDefaultCredentials = false;
                System.Net.NetworkCredential networkCredentials = new System.Net.NetworkCredential(smtpSettings.Login, smtpSettings.Password);
                client.Credentials = networkCredentials;
                try
                {
                    client.Send(msg);
                }
                finally
                {
                    msg.Dispose();
                    client.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Every failure is logged and rethrown as EmailException, including the
                // EmailExceptions thrown above.
                LogWriter.WriteLogEntry(ex.Message);
                throw new EmailException(ex, "Emailer.SendMessage", ex.Message);
            }

        }

        /// <summary>
        /// Parses the address list string delimited by either semicolon or comma. (one or either)
        /// </summary>
        /// <param name="addressList">An address list string.</param>
        /// <returns>An array of address strings.</returns>
        public static List<string> GetAddressArray(string addressList)
        {
            List<string> retVal = new List<string>();

            if (addressList.Contains(",") || addressList.Contains(";"))
            {
                string[] temp = addressList.Split(new char[] { ',', ';' });
                foreach (string tempStr in temp)
                {
                    if (tempStr.Trim() != String.Empty)
                    {
                        retVal.Add(tempStr.Trim());
                    }
                }
            }
            else
            {
                if (addressList.Trim() != string.Empty)
                    retVal.Add(addressList.Trim());
            }

            return retVal;
        }

        /// <summary>
        /// Validates if the given e-mail address has a valid format.
        /// </summary>
        /// <param name="emailAddress">E-Mail Address to check. (with or without the E-Mail Subject by default)</param>
        /// <returns>True if the email has a valid format.</returns>
        public static bool IsValidEmailAddress(string emailAddress)
        {
            List<string> emailAddresses = GetAddressArray(emailAddress);        // get each email address

            // An empty or blank list counts as invalid.
            if (emailAddresses.Count == 0)
                return false;   // no valid email address

            foreach (string individualEmailAddress in emailAddresses)
            {
                Regex emailRegEx = new Regex(@"^[a-zA-Z]+(([\'\,\.\- ][a-zA-Z ])?[a-zA-Z]*)*\s+<(\w[-._\w]*\w@\w[-._\w]*\w\.\w{2,3})>$" + "|^(\\w[-._\\w]*\\w@\\w[-._\\w]*\\w\\.\\w{2,4})$");
                if (!emailRegEx.IsMatch(individualEmailAddress))
                    return false;
            }
            return true;
        }
    }
}
