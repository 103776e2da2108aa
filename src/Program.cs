/*
 * Starts a Windows Forms application by running MergeForm and keeps process-wide state in public
 * static fields, such as IMAP credentials and connection, port, folder lists, output paths and
 * types, and PST source and target. Any code in the process can read or change these fields, so
 * their values depend on what ran before. ToTitleCase is an extension method for strings.
 */
using Aspose.Email;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Tools.Converters;
using LorsaRix.Common;
using System;
using System.Collections;
using System.Net.Mail;
using System.Windows.Forms;

namespace ImapBackupAttachment
{
    static class Program
    {
        public static string GlobalUserName;
        public static string GlobalPassword;
        public static int isValid;

        /// <summary>
        /// Lowercases first because TextInfo.ToTitleCase leaves all-uppercase words unchanged; for
        /// example, "INBOX ITEMS" becomes "Inbox Items". A null title throws.
        /// </summary>
        public static string ToTitleCase(this string title)
        {
            return System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(title.ToLower());
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created, since
            // SetCompatibleTextRenderingDefault throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the form closes, then Main returns.
            Application.Run(new MergeForm());
        }
        public static int MaxItems = 10;
        public static ArrayList arrImapFolders = new ArrayList();
        public static string IMAP_String = string.Empty;
        public static ImapClient Globalimap = null;
        /// <summary>
        /// 993 is the standard port for IMAP over implicit TLS.
        /// </summary>
        public static int IMAP_Port = 993;
        /// <summary>
        /// Ends with a newline, so any text appended starts on its own line.
        /// </summary>
        public static string MESS = "Attachments from each folder will get extracted " + Environment.NewLine;
        public static string outputLocation = string.Empty;
        public static string outputFolderLocation = string.Empty;
        public static string pstOutputType = string.Empty;
        public static string csvName = string.Empty;
        public static ArrayList arrLN = new ArrayList();
        public static ArrayList arrFiles = new ArrayList();
        public static bool isIgnoreEmpty = true;
        public static string FromPST = string.Empty;
        public static PersonalStorage toPST = null;
        public static FolderInfo toRootFolder = null;
        public static string toPSTFileName = string.Empty;
        public static string exportExtension = string.Empty;
        public static ArrayList arrFolders = new ArrayList();
        public static string MBoxType = string.Empty;
        public static string outputType = string.Empty;
        public static bool IsSaveAttachments = true;
    }
}
