/*
 * Builds email messages and queues each one through the shared database context as a JobSchedule
 * row holding the message as JSON, instead of sending it directly. Every public method follows the
 * same steps: CreateMessage fills in the sender and recipient, the caller sets the subject, body
 * and attachments, and SendMail serializes the message and saves one JobSchedule. A failure at any
 * step is logged and returned as an unsuccessful IResult carrying the exception message, not
 * thrown.
 */
using VELTADEX.Contracts;
using VELTADEX.Contracts.Email;
using VELTADEX.PortalCondomino.AdminClient.Models;
using VELTADEX.PortalCondomino.AdminClient.Repositories;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;
using VELTADEX.PortalCondomino.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using static VELTADEX.PortalCondomino.AdminClient.ViewModels.ScheduledMessage;

namespace VELTADEX.PortalCondomino.AdminClient.Services
{
    public class NotificationService : INotificationService, IDisposable
    {
        private readonly ILogger<NotificationService> _logger;
        private readonly IGCIContext _dbContext;
        
        public NotificationService(ILogger<NotificationService> logger, IGCIContext dbContext)
        {
            _logger = logger;
            _dbContext = dbContext;
        }

        #region MessageOperations

        /// <summary>
        /// Método para envio de mensagens.
        /// </summary>
        /// <param name="to">Email de destino</param>
        /// <param name="subject">Assunto do mail</param>
        /// <param name="body">Corpo do mail</param>
        /// <param name="isHtml">Indica se o corpo se encontra em formato HTML</param>
        /// <param name="priority">Prioridade da mensagem</param>
        /// <param name="attachments">Anexos a enviar no email</param>
        /// <param name="scheduledDate">Agendar o envio</param>
        public IResult SendMessage(string to, string subject, string body, bool isHtml = false, int priority = 50, IDictionary<string, string> attachments = null, DateTime? scheduledDate = null)
        {
            // CreateMessage leaves message null when it fails, so the fields are set only after
            // Success is checked.
            IResult result = CreateMessage(to, out var message);
            if (result.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                if (attachments != null)
                    message.Attachments = attachments.Select(x => new ScheduledMessageAttachment() { Name = x.Key, Data = File.ReadAllBytes(x.Value) });
                result = SendMail(message, priority, scheduledDate);
            }
            return result;
        }

        public IResult SendMessage(IEnumerable<string> to, string subject, string body, bool isHtml = false, int priority = 50, IDictionary<string, MemoryStream> attachments = null, DateTime? scheduledDate = null)
        {
            // Recipients are joined into one To string separated by "; ", and an empty collection
            // gives an empty To.
            IResult result = CreateMessage(string.Join("; ", to), out var message);
            if (result.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                if (attachments != null)
                    message.Attachments = attachments.Select(x => new ScheduledMessageAttachment() { Name = x.Key, Data = x.Value.ToArray() });
                result = SendMail(message, priority, scheduledDate);
            }
            return result;
        }

        public IResult SendMessageToGeral(string subject, string body, bool isHtml = false)
        {
            // Fixed-recipient variant with the default priority 50, no attachments and no
            // scheduled date, so ScheduledTo is stored as null.
            IResult result = CreateMessage("geral@condominium.example", out var message);
            if (result.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                result = SendMail(message, priority: 50);
            }
            return result;
        }

        public IResult SendMessageToServico(string subject, string body, bool isHtml = false)
        {
            // Same as SendMessageToGeral except for the recipient mailbox; HolderService uses it
            // for data-change requests.
            IResult result = CreateMessage("servico@condominium.example", out var message);
            if (result.Success)
            {
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                result = SendMail(message, priority: 50);
            }
            return result;
        }

        #endregion

        #region PrivateMethods

        /// <summary>
        /// The message is not delivered here. It is stored as a JobSchedule of type Email with its
        /// JSON in SerializedObject, 5 allowed retries, the given priority and an optional
        /// ScheduledTo. A successful result therefore means only that the row was saved.
        /// </summary>
        private IResult SendMail(ScheduledMessage message, int priority, DateTime? scheduledDate = null)
        {
            var result = new Result(true);
            JobSchedule job = null;
            try
            {
                // Serialization runs inside the try, so any error it raises, including one from
                // reading attachments, is handled like a save failure.
                var serializedObject = JsonConvert.SerializeObject(message);
                _dbContext.JobSchedules.Add(job = new JobSchedule()
                {
                    Type = Types.Email.ToString(),
                    Description = message.Subject,
                    MaxRetries = 5,
                    Retries = 0,
                    SerializedObject = serializedObject,
                    CreatedOn = DateTime.Now,
                    ScheduledTo = scheduledDate,
                    CreatedBy = "admin",
                    Priority = priority
                });
                _dbContext.SaveChanges();
                _logger.LogInformation("Notificação enviada com sucesso.");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                // On failure the JobSchedule is taken out of the context, so the next SaveChanges
                // on it does not write it.
                if (job != null) _dbContext.JobSchedules.Remove(job);
                return new Result(false, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Always sets From to the Geral sender, whatever the recipient. The result is successful
        /// unless building the object throws, in which case message is null.
        /// </summary>
        private Result CreateMessage(string to, out ScheduledMessage message)
        {
            try
            {
                message = new ScheduledMessage()
                {
                    From = MailSenders.Geral,
                    To = to
                };
                return new Result(true);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, ex.Message);
                message = null;
                return new Result(false, ex.Message);
            }
        }

        #endregion

        #region IDisposable
        private bool disposedValue;

        /// <summary>
        /// Only flags disposal; repeated calls do nothing further.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
