/*
 * Contract for mail sender settings: a title, a sender address, a username and a password, all
 * read-write strings.
 */
namespace ObleNo.DTO.MailSender
{
    public interface IMailSenderConfiguration
    {
        string ConfigurationTitle { get; set; }
        string SenderAddress { get; set; }
        string Username { get; set; }
        string Password { get; set; }
    }
}
