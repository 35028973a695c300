/*
 * Checks that each e-mail becomes one JobSchedules row whose SerializedObject is a
 * ScheduledMessage in JSON. Recipients can be one or several, and attachments can come from files
 * or streams. The Geral and Servico helpers send to fixed mailboxes with default priority and no
 * schedule.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using VELTADEX.PortalCondomino.AdminClient.Services;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class NotificationServiceTests
    {
        private static ScheduledMessage Read(Models.JobSchedule row) => JsonConvert.DeserializeObject<ScheduledMessage>(row.SerializedObject);

        [Fact]
        public void OneRecipientWithFileAttachmentIsQueued()
        {
            using var context = TestDb.Create();
            var service = new NotificationService(NullLogger<NotificationService>.Instance, context);
            // The file holds bytes 1, 2, 3, whose Base64 form is AQID.
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            var when = new DateTime(2026, 12, 24, 8, 0, 0);

            var result = service.SendMessage("ana@example.org", "Aviso", "Corpo", priority: 10, attachments: new Dictionary<string, string> { ["aviso.pdf"] = path }, scheduledDate: when);
            // The file is deleted straight after the call, so the attachment bytes must already be
            // in the queued message.
            File.Delete(path);

            Assert.True(result.Success);
            var row = context.JobSchedules.Single();
            // The row is expected as type "Email" with the given priority and date, and MaxRetries
            // 5.
            Assert.Equal(("Email", 10, when, 5), (row.Type, row.Priority, row.ScheduledTo.Value, row.MaxRetries));
            var message = Read(row);
            Assert.Equal(("ana@example.org", "Aviso", "Corpo"), (message.To, message.Subject, message.Body));
            var attachment = message.Attachments.Single();
            // The attachment takes its name from the dictionary key, not from the temporary file.
            Assert.Equal(("aviso.pdf", "AQID"), (attachment.Name, Convert.ToBase64String(attachment.Data)));

            // The path no longer exists, so a failed result naming the file is expected, with no
            // second row queued.
            var missing = service.SendMessage("ana@example.org", "Aviso", "Corpo", attachments: new Dictionary<string, string> { ["x"] = path });
            Assert.False(missing.Success);
            Assert.Contains(Path.GetFileName(path), missing.Message);
            Assert.Single(context.JobSchedules);
        }

        [Fact]
        public void SeveralRecipientsWithStreamAttachmentsAreQueued()
        {
            using var context = TestDb.Create();
            var service = new NotificationService(NullLogger<NotificationService>.Instance, context);

            // The two recipients are expected joined by "; ", and the stream's bytes are copied
            // into the attachment.
            service.SendMessage(new[] { "a@example.org", "b@example.org" }, "Ata", "Corpo", attachments: new Dictionary<string, MemoryStream> { ["ata.pdf"] = new MemoryStream(new byte[] { 7, 8 }) });

            var message = Read(context.JobSchedules.Single());
            Assert.Equal("a@example.org; b@example.org", message.To);
            Assert.Equal(new byte[] { 7, 8 }, message.Attachments.Single().Data);
        }

        [Fact]
        public void GeralAndServicoGoToTheirMailboxes()
        {
            using var context = TestDb.Create();
            var service = new NotificationService(NullLogger<NotificationService>.Instance, context);

            service.SendMessageToGeral("Geral", "Corpo");
            service.SendMessageToServico("Servico", "Corpo");

            var rows = context.JobSchedules.OrderBy(x => x.Id).ToList();
            Assert.Equal(new[] { "geral@condominium.example", "servico@condominium.example" }, rows.Select(x => Read(x).To));
            // Without arguments, priority is 50 and no scheduled date is set.
            Assert.All(rows, x => Assert.Equal((50, (DateTime?)null), (x.Priority, x.ScheduledTo)));
        }
    }
}
