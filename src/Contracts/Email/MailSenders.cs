namespace VELTADEX.Contracts.Email
{
    /// <summary>
    /// Sender addresses a queued e-mail can go out from.
    /// </summary>
    public enum MailSenders
    {
        Geral
    }
}
