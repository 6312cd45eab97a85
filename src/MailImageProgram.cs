using System;
using System.Linq;
using System.IO;
using System.Diagnostics;
using Microsoft.Office.Interop.Outlook;
 
namespace mailimage
{
    /// <summary>
    /// Exit code 0 means the mail was handed to Send, 2 means no mail item could be created;
    /// exceptions from Outlook are not caught here.
    /// </summary>
    class MailImageProgram
    {

        //process exitcode constants
        const int MAIL_SUCCESS = 0;
        /// <summary>
        /// NO_MAIL_AGENT is never returned by Main.
        /// </summary>
        const int NO_MAIL_AGENT = 1;
        const int DELIVERY_ERROR = 2;

        //pass in address as first argument and filepath for selfie as second
        static int Main(string[] args)
        {
            /* refresh outlook */
            System.Diagnostics.Process.Start("outlook.exe", "/recycle");

            //setup the basics for using Outlook interop
            Microsoft.Office.Interop.Outlook.Application outlookApp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
            // A failed cast to MailItem yields null through "as" rather than throwing.
            MailItem mailItem = outlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem) as MailItem;
            // If return value is null, no mail agent on this system is installed.
            if (mailItem == null)
            {
                System.Console.WriteLine("Could not create message.");
                return DELIVERY_ERROR;
            }

            // subject of the mail
            mailItem.Subject = "Hello from SCaN";

            // body text of the mail
            mailItem.Body = "This is an image from the Space Communication and Networks demo.";

            //setup the To of the mail. Default is nobody if no address is passed in
            String address = "nobody";
            // With no arguments the recipient is the literal name "nobody", which Outlook must
            // resolve when sending.
            if (args.Length >= 1)
            {
                address = args[0];
            }
            mailItem.Recipients.Add(address);

            //add attachment
            if (args.Length >= 2)
            {
                // The attachment path is made absolute against the current working directory
                // before Outlook reads it.
                String path = System.IO.Path.GetFullPath(args[1]);
                mailItem.Attachments.Add(path, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue, Type.Missing, Type.Missing);
            }
            //send the mail
            mailItem.Send();
            // Success is reported once Send returns, before delivery is confirmed.
            return MAIL_SUCCESS;
        }

    }
}
