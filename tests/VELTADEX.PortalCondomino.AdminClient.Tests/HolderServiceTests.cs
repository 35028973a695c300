/*
 * Builds HolderService over a real NotificationService on the same context, so a notification
 * shows up as a JobSchedules row that the tests read back.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using VELTADEX.PortalCondomino.AdminClient.Services;
using VELTADEX.PortalCondomino.AdminClient.ViewModels;

namespace VELTADEX.PortalCondomino.AdminClient.Tests
{
    public class HolderServiceTests
    {
        private static HolderService CreateService(Repositories.VELTADEXContext context) =>
            new HolderService(NullLogger<HolderService>.Instance, context, new NotificationService(NullLogger<NotificationService>.Instance, context));

        [Fact]
        public void GetHoldersMatchesOwnAndSpouseFiscalNumber()
        {
            using var context = TestDb.Create();
            // Bruno's spouse fiscal number is 111, so a lookup by 111 finds Ana and Bruno but not
            // Carla.
            context.Holders.AddRange(TestDb.Holder(1, "Ana", "111"), TestDb.Holder(2, "Bruno", "222", "111"), TestDb.Holder(3, "Carla", "333"));
            context.SaveChanges();
            var service = CreateService(context);

            Assert.Equal(new[] { 1, 2 }, service.GetHolders("111").Select(x => x.Id).OrderBy(x => x));
            Assert.Empty(service.GetHolders(""));
        }

        [Fact]
        public void GetHolderTrimsTextFields()
        {
            using var context = TestDb.Create();
            var padded = TestDb.Holder(1, "Ana", " 111  ", "222 ");
            padded.Email = " ana@example.org ";
            padded.PhoneNumber = "912 ";
            context.Holders.Add(padded);
            context.SaveChanges();
            // Clearing the tracker makes GetHolder load the padded values from the database.
            context.ChangeTracker.Clear();
            var service = CreateService(context);

            var holder = service.GetHolder(1);

            // Leading and trailing spaces are expected to be removed from each text field.
            Assert.Equal(("111", "222", "ana@example.org", "912"), (holder.VATNumber, holder.SpouseVATNumber, holder.Email, holder.PhoneNumber));
            // An unknown id gives null.
            Assert.Null(service.GetHolder(9));
        }

        [Fact]
        public void NotifyUpdatedDataQueuesAnEncodedHtmlMailToServico()
        {
            using var context = TestDb.Create();
            // The name holds characters that are special in HTML.
            var changed = TestDb.Holder(1, "Ana <Silva> & Filhos", "999");

            // The fiscal number passed first appears in the body as "NIF 111". The changed
            // holder's data follows, with the name HTML-encoded and the new number in a table
            // cell.
            Assert.True(CreateService(context).NotifyUpdatedData("111", changed).Success);

            // The queued message is stored as JSON in SerializedObject.
            var message = JsonConvert.DeserializeObject<ScheduledMessage>(context.JobSchedules.Single().SerializedObject);
            Assert.Equal(("servico@condominium.example", true), (message.To, message.IsBodyHtml));
            Assert.Contains("NIF 111", message.Body);
            Assert.Contains("Ana &lt;Silva&gt; &amp; Filhos", message.Body);
            Assert.Contains("<td>999</td>", message.Body);
        }
    }
}
