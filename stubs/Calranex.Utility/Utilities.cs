// Stand-in for the maker's Calranex.Utility library (not to be had): zip files, send mail, and a string
// helper. The work is done by System.IO.Compression and System.Net.Mail.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace Calranex.Utility
{
    public static class CompressedFiles
    {
        /// <summary>Zips the named files that exist (each once) into pZipFileName.</summary>
        /// <param name="pSecond">accepted; no caller shows its use</param>
        /// <param name="pThird">accepted; no caller shows its use</param>
        public static bool CompressFilesToZip(string pZipFileName, bool pSecond, string pThird, string[] pFiles)
        {
            try
            {
                using (ZipArchive zip = ZipFile.Open(pZipFileName, ZipArchiveMode.Create))
                {
                    foreach (string file in pFiles.Where(File.Exists).Distinct())
                    {
                        zip.CreateEntryFromFile(file, Path.GetFileName(file.Replace('\\', '/')));
                    }
                }
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
        }
    }

    public static class EmailNotifications
    {
        public static bool SendMail(string pSmtpServer, string pLogin, string pPassword, int pPort, string pTo,
            string pSubject, string pBody, string pFrom, string pAttachmentFileName, ref string pErrorText, bool pUseSsl)
        {
            try
            {
                using (MailMessage message = new MailMessage(pFrom, pTo, pSubject, pBody))
                using (SmtpClient client = new SmtpClient(pSmtpServer, pPort) { EnableSsl = pUseSsl })
                {
                    if (pLogin.Length > 0)
                    {
                        client.Credentials = new NetworkCredential(pLogin, pPassword);
                    }
                    if (File.Exists(pAttachmentFileName))
                    {
                        message.Attachments.Add(new Attachment(pAttachmentFileName));
                    }
                    client.Send(message);
                }
                return true;
            }
            catch (Exception e) when (e is SmtpException || e is FormatException || e is ArgumentException || e is InvalidOperationException)
            {
                pErrorText = e.Message;
                return false;
            }
        }
    }

    public static class StringExtensions
    {
        public static int ToInt(this string pValue)
        {
            return int.TryParse(pValue, out int value) ? value : 0;
        }
    }
}
