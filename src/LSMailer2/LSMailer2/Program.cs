/*
 * Sends one email from command-line arguments: subject, body, and an optional non-empty recipient
 * that replaces the default, over SMTP on port 587 with SSL and fixed credentials.
 */
using System;
using System.Net.Mail;
using System.Net;
using System.Web.Mail;

namespace LSMailer2
{
    class Program
    {
        static void Main(string[] args)
        {
            // args[0] - subject line
            // args[1] - body text
            string emailFrom = "admin@mailer.example";
            string emailTo = "admin@mailer.example";
            // Fewer than two arguments throw IndexOutOfRangeException here, before any connection
            // is made.
            string emailSubject = args[0];
            string emailBody = args[1];
            if (args.Length > 2)
            {
                if (args[2] != null && args[2] != "")
                {
                    emailTo = args[2];
                }
            }


            try
            {

                // An unset SMTP_HOST falls back to the named host.
                SmtpClient client = new SmtpClient(Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.gmail.com", 587);
                client.EnableSsl = true;
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential("sender@mailer.example", "<SMTP_PASSWORD>");

                // Send failures propagate unchanged, ending the program with the exception.
                client.Send(emailFrom, emailTo, emailSubject, emailBody);


            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
