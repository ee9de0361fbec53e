/*
 * Holds, as public static fields, the mail settings and user-facing texts for requesting a
 * full-version license by email, along with a license activation flag. None of the fields is
 * readonly, so any code in the program can reassign them at run time and every reader sees the
 * change. The values written here are only the starting values.
 */
using System;
namespace EmailDuplicateAnalyzer.Common
{
    public class MessageClassLic
    {
        public static string m_strErrorMessgae = "Please enter all information.";
       
        public static string FromAddress                = "license@mailer.example";
        /// <summary>
        /// Holds two recipients in one comma-separated string, while each release recipient field
        /// holds a single address.
        /// </summary>
        public static string ToAddress_Testing          = "tester.one@mailer.example,tester.two@mailer.example";
        public static string CCAddress_Testing          = "tester.three@mailer.example";
        
        public static string ToAddress_Release          = "support@vendor.example";
        public static string CCAddress_Release          = "support@vendor.example";        
        
        public static string Password                   = "<SMTP_PASSWORD>";
        public static string SmtpHostName               = "smtp.mailer.example";
        /// <summary>
        /// Ends with a newline, so any text concatenated after it begins on a new line.
        /// </summary>
        public static string BodyMessage                = "Please send the full version license file.Following are details of purchase Order ID and Purchase Email ID.\n";
        public static string Subject                    = "Required License File For Full Version...";
        public static string MailSendSuccessMsg         = "Request for full version License has been sent successfully. We will send you the license shortly after verification.";
        public static string FailingMessage             = "Unable to send demo license file.Please send the all above details along with demo license file which is present in application startup path extention with .Lic to support@vendor.example";
       
        public static string ErrorMsg                           = "Please enter all details!!! ";
        public static string HeaderCaption                      = "PrinoVex License Generator";        
        public static string RegisterSuccessMsg                 = "License Register Successfully!!! ";
        public static string ErrorForSelectLicenseFile          = "Please select the license file first";
        public static string MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE  = "Unable to send Demo license file.Please send the all above details along with Demo License File which is present in Application start up path Name as Licences.Lic to support@vendor.example";
        public static string MSG_WILL_GET_LICENSE_AFTER_VERIFICATION = "You will get full version license file after verifiying all this purchase details.";
        
        public static string Cancel_Prev                = "Are you sure to cancel the current activity and close the application,Click Yes to close else No to continue.";
        /// <summary>
        /// Starts false; being static and writable, one assignment anywhere changes it for the
        /// whole process.
        /// </summary>
        public static Boolean ActivalteLic  = false;

        public static string CompanyName = "PrinoVex";
    }
}
