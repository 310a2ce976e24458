// Stand-in for the machine's mail program as MapiMailSender (A/MapiMailSender.cs) reaches it: Simple MAPI's
// MAPISendMail in MAPI32.DLL, written from that call. It takes the message MapiMailSender lays out in Simple
// MAPI's structures (subject, text, To and Cc recipients, attachment files) and keeps it, sending
// nothing: each message becomes a folder holding message.eml (a MIME draft, X-Unsent: 1, with the
// attachments inside) and a copy of each attached file. The folders are made under the folder the
// environment variable MAIL_OUTBOX names, or else under <ApplicationData>/Mail/Outbox.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace SimpleMapi
{
    public static class MAPI32
    {
        public const int SUCCESS_SUCCESS = 0;
        public const int MAPI_E_FAILURE = 2;
        public const int MAPI_E_ATTACHMENT_NOT_FOUND = 11;
        public const int MAPI_E_BAD_RECIPTYPE = 15;
        public const int MAPI_TO = 1;
        public const int MAPI_CC = 2;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        struct MapiMessage
        {
            public int reserved;
            public string subject;
            public string noteText;
            public string messageType;
            public string dateReceived;
            public string conversationID;
            public int flags;
            public IntPtr originator;
            public int recipCount;
            public IntPtr recips;
            public int fileCount;
            public IntPtr files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        /// <summary>The folder messages are kept in.</summary>
        public static string Outbox
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("MAIL_OUTBOX");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mail"), "Outbox");
                return dir;
            }
        }

        /// <summary>
        /// Takes the message at message (a MapiMessage) and keeps it; session, uiParam and flags
        /// are accepted as Simple MAPI takes them. Returns a Simple MAPI result code.
        /// </summary>
        public static int MAPISendMail(IntPtr session, IntPtr uiParam, IntPtr message, int flags, int reserved)
        {
            // The session, uiParam and flags arguments are ignored, so a MAPI_DIALOG flag opens no
            // dialog and nothing is ever sent. Simple MAPI's MAPISendMail shows a dialog for the
            // user to edit the message when that flag is set, and otherwise hands the message to
            // the mail system.
            if (message == IntPtr.Zero) return MAPI_E_FAILURE;
            MapiMessage msg = (MapiMessage)Marshal.PtrToStructure(message, typeof(MapiMessage));
            List<string> to = new List<string>(), cc = new List<string>();
            int recipSize = Marshal.SizeOf(typeof(MapiRecipDesc));
            for (int i = 0; i < msg.recipCount; i++)
            {
                MapiRecipDesc r = (MapiRecipDesc)Marshal.PtrToStructure(new IntPtr(msg.recips.ToInt64() + i * recipSize), typeof(MapiRecipDesc));
                string address = r.address ?? r.name ?? "";
                if (address.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase)) address = address.Substring(5);
                // This stub keeps only To and Cc recipients, and a MAPI_BCC recipient (class 3)
                // returns MAPI_E_BAD_RECIPTYPE. Simple MAPI accepts Bcc recipients.
                if (r.recipClass == MAPI_TO) to.Add(address);
                else if (r.recipClass == MAPI_CC) cc.Add(address);
                else return MAPI_E_BAD_RECIPTYPE;
            }
            List<KeyValuePair<string, string>> files = new List<KeyValuePair<string, string>>();
            int fileSize = Marshal.SizeOf(typeof(MapiFileDesc));
            for (int i = 0; i < msg.fileCount; i++)
            {
                MapiFileDesc f = (MapiFileDesc)Marshal.PtrToStructure(new IntPtr(msg.files.ToInt64() + i * fileSize), typeof(MapiFileDesc));
                // Each attachment's position field is ignored, and its file is placed after the
                // body text. Simple MAPI uses the position to place the attachment within the
                // message text.
                if (string.IsNullOrEmpty(f.path) || !File.Exists(f.path)) return MAPI_E_ATTACHMENT_NOT_FOUND;
                files.Add(new KeyValuePair<string, string>(f.path, string.IsNullOrEmpty(f.name) ? Path.GetFileName(f.path) : f.name));
            }
            try
            {
                DateTime now = DateTime.Now;
                string stem = Path.Combine(Outbox, now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture));
                string dir = stem;
                for (int n = 2; Directory.Exists(dir); n++) dir = stem + "-" + n;
                Directory.CreateDirectory(dir);
                foreach (KeyValuePair<string, string> file in files)
                    File.Copy(file.Key, Path.Combine(dir, file.Value), true);
                File.WriteAllText(Path.Combine(dir, "message.eml"), Eml(now, to, cc, msg.subject ?? "", msg.noteText ?? "", files), Encoding.ASCII);
            }
            catch (Exception)
            {
                return MAPI_E_FAILURE;
            }
            return SUCCESS_SUCCESS;
        }

        static string Eml(DateTime date, List<string> to, List<string> cc, string subject, string body, List<KeyValuePair<string, string>> files)
        {
            string boundary = "----=_Part_" + Guid.NewGuid().ToString("N");
            StringBuilder sb = new StringBuilder();
            sb.Append("Date: ").Append(date.ToString("ddd, dd MMM yyyy HH:mm:ss ", CultureInfo.InvariantCulture)).Append(date.ToString("zzz", CultureInfo.InvariantCulture).Replace(":", "")).Append("\r\n");
            if (to.Count > 0) sb.Append("To: ").Append(string.Join(", ", to.ToArray())).Append("\r\n");
            if (cc.Count > 0) sb.Append("Cc: ").Append(string.Join(", ", cc.ToArray())).Append("\r\n");
            sb.Append("Subject: ").Append(Header(subject)).Append("\r\n");
            sb.Append("X-Unsent: 1\r\n");
            sb.Append("MIME-Version: 1.0\r\n");
            sb.Append("Content-Type: multipart/mixed; boundary=\"").Append(boundary).Append("\"\r\n\r\n");
            sb.Append("--").Append(boundary).Append("\r\n");
            sb.Append("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: base64\r\n\r\n");
            sb.Append(Base64(Encoding.UTF8.GetBytes(body)));
            foreach (KeyValuePair<string, string> file in files)
            {
                sb.Append("--").Append(boundary).Append("\r\n");
                sb.Append("Content-Type: application/octet-stream; name=\"").Append(Header(file.Value)).Append("\"\r\n");
                sb.Append("Content-Disposition: attachment; filename=\"").Append(Header(file.Value)).Append("\"\r\n");
                sb.Append("Content-Transfer-Encoding: base64\r\n\r\n");
                sb.Append(Base64(File.ReadAllBytes(file.Key)));
            }
            sb.Append("--").Append(boundary).Append("--\r\n");
            return sb.ToString();
        }

        // Plain ASCII stays as it is; anything else is an RFC 2047 encoded word.
        static string Header(string text)
        {
            foreach (char c in text)
                if (c < 32 || c > 126 || c == '"')
                    return "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)) + "?=";
            return text;
        }

        static string Base64(byte[] data)
        {
            string s = Convert.ToBase64String(data);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i += 76)
                sb.Append(s, i, Math.Min(76, s.Length - i)).Append("\r\n");
            return sb.ToString();
        }
    }
}
