/*
 * Disposable contract for sending messages, each send returning an IResult. The two SendMessage
 * overloads differ in their recipients and attachments: one takes a single address with
 * string-valued attachments, the other a list of addresses with MemoryStream attachments.
 */
using VELTADEX.Contracts;
using System;
using System.Collections.Generic;
using System.IO;

namespace VELTADEX.PortalCondomino.AdminClient
{
    public interface INotificationService : IDisposable
    {
        /// <summary>
        /// Optional parameters default to plain text, priority 50, no attachments and no scheduled
        /// date.
        /// </summary>
        IResult SendMessage(string to, string subject, string body, bool isHtml = false, int priority = 50, IDictionary<string, string> attachments = null, DateTime? scheduledDate = null);
        IResult SendMessage(IEnumerable<string> to, string subject, string body, bool isHtml = false, int priority = 50, IDictionary<string, MemoryStream> attachments = null, DateTime? scheduledDate = null);

        IResult SendMessageToGeral(string subject, string body, bool isHtml = false);
        IResult SendMessageToServico(string subject, string body, bool isHtml = false);
    }
}
