// Stands in for Outlook's interop types: only what MailImageProgram.cs calls, and Send prints the mail instead of sending it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType { olMailItem }

    public enum OlAttachmentType { olByValue }

    public interface Application
    {
        object CreateItem(OlItemType itemType);
    }

    public class ApplicationClass : Application
    {
        public object CreateItem(OlItemType itemType) => new MailItem();
    }

    public class MailItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public Recipients Recipients { get; } = new Recipients();
        public Attachments Attachments { get; } = new Attachments();

        public void Send()
        {
            Console.WriteLine("To: " + string.Join("; ", Recipients.Names));
            Console.WriteLine("Subject: " + Subject);
            Console.WriteLine(Body);
            Attachments.Lines.ForEach(Console.WriteLine);
        }
    }

    public class Recipients
    {
        internal readonly List<string> Names = new List<string>();

        /// <summary>
        /// Outlook returns the new Recipient; this stub returns nothing.
        /// </summary>
        public void Add(string name) => Names.Add(name);
    }

    public class Attachments
    {
        internal readonly List<string> Lines = new List<string>();

        // Reads the file's size now, so a missing file throws here.
        public void Add(object source, object type, object position, object displayName)
        {
            // Only the path is used here; Outlook also applies type, position and displayName.
            string path = (string)source;
            Lines.Add($"Attachment: {path} ({new FileInfo(path).Length} bytes)");
        }
    }
}
