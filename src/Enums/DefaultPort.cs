/*
 * Standard mail protocol port numbers, used as the numeric values of the members.
 */
namespace ObleNo.Enums
{
    public enum DefaultPort
    {
        SmtpUnencrypted = 25,
        Pop3Unencrypted = 110,
        ImapUnencryptedAndTls = 143,
        SmtpSsl = 465,
        SmtpTls = 587,
        ImapSsl = 993,
        Pop3Ssl = 995
    }
}
