using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
// The machine's mail program takes the message through Simple MAPI (MAPISendMail in MAPI32.DLL);
// in this build the stand-in in stubs/Mail answers that call.
using MAPI32 = SimpleMapi.MAPI32;

namespace A
{
    /// <summary>
    /// Hands a message to the machine's mail program: recipients (A), copies (B) and attachments
    /// (axf) are gathered first, then A(subject, body) passes it on for sending.
    /// </summary>
    public sealed class MapiMailSender
    {
        private const int MAPI_TO = 1;
        private const int MAPI_CC = 2;
        private const int MAPI_LOGON_UI = 0x1;
        private const int MAPI_DIALOG = 0x8;
        private const int MAPI_USER_ABORT = 1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiMessage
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
        private struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct MapiFileDesc
        {
            public int reserved;
            public int flags;
            public int position;
            public string path;
            public string name;
            public IntPtr type;
        }

        private List<MapiRecipDesc> recipients = new List<MapiRecipDesc>();
        private List<string> attachments = new List<string>();

        public void A(string to)
        {
            A(to, MAPI_TO);
        }

        public void B(string cc)
        {
            A(cc, MAPI_CC);
        }

        /// <summary>
        /// Blank pieces, as between doubled separators, are skipped.
        /// </summary>
        public void axf(string attachment)
        {
            if (attachment.Trim().Length > 0)
            {
                attachments.Add(attachment.Trim());
            }
        }

        /// <summary>
        /// Passes the message on with the mail program's own window, so the user can still edit
        /// or cancel it. Any failure other than the user's cancel throws.
        /// </summary>
        public void A(string subject, string body)
        {
            MapiMessage message = new MapiMessage();
            message.subject = subject;
            message.noteText = body;
            message.recipCount = recipients.Count;
            message.recips = A(recipients);
            MapiFileDesc[] files = new MapiFileDesc[attachments.Count];
            for (int i = 0; i < files.Length; i++)
            {
                files[i].position = -1;
                files[i].path = attachments[i];
                files[i].name = Path.GetFileName(attachments[i]);
            }
            message.fileCount = files.Length;
            message.files = A(new List<MapiFileDesc>(files));
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(MapiMessage)));
            int result;
            try
            {
                Marshal.StructureToPtr(message, pointer, false);
                result = MAPI32.MAPISendMail(IntPtr.Zero, IntPtr.Zero, pointer, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                Marshal.DestroyStructure(pointer, typeof(MapiMessage));
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
                A<MapiRecipDesc>(message.recips, recipients.Count);
                A<MapiFileDesc>(message.files, files.Length);
            }
            if (result > MAPI_USER_ABORT)
            {
                throw new Exception("MAPISendMail failed with error " + result + ".");
            }
        }

        private void A(string address, int recipClass)
        {
            if (address.Trim().Length > 0)
            {
                MapiRecipDesc recipient = new MapiRecipDesc();
                recipient.recipClass = recipClass;
                recipient.name = address.Trim();
                recipient.address = "SMTP:" + address.Trim();
                recipients.Add(recipient);
            }
        }

        /// <summary>
        /// Lays the items out one after another in unmanaged memory, as Simple MAPI reads arrays.
        /// </summary>
        private static IntPtr A<T>(List<T> items)
        {
            if (items.Count == 0)
            {
                return IntPtr.Zero;
            }
            int size = Marshal.SizeOf(typeof(T));
            IntPtr pointer = Marshal.AllocHGlobal(size * items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                Marshal.StructureToPtr(items[i], new IntPtr(pointer.ToInt64() + i * size), false);
            }
            return pointer;
        }

        private static void A<T>(IntPtr pointer, int count)
        {
            if (pointer == IntPtr.Zero)
            {
                return;
            }
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
            {
                Marshal.DestroyStructure(new IntPtr(pointer.ToInt64() + i * size), typeof(T));
            }
            Marshal.FreeHGlobal(pointer);
        }
    }
}
