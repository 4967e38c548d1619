// The chat jobs (005) as a Sky applicator reaches them in the app the launcher starts: blend job 5001's overview,
// its Messages tab, the thread with dispatcher Dana (the seed's thread on 5001), read marks, download, sending.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.Widget;
using Apply.Chat.ViewModels;
using Apply.Core.Resources;
using Apply.Droid.CustomRenderers;
using Apply.Jobs.ViewModels;
using Plugin.Media;
using Newtonsoft.Json.Linq;
using Xunit;
using static Apply.Tests.AppTestHelpers;
using static Apply.Tests.RendererJobTests;
using static ApplyServer.Store;

namespace Apply.Tests
{
    /// <summary>
    /// Tests in the "ApplyServer" collection share one ApplyServerFixture and xUnit runs them one
    /// at a time, so this test's edits to the shared store do not race with other classes.
    /// </summary>
    [Collection("ApplyServer")]
    public class ChatJobTests
    {
        private const string Dana = "33333333-3333-4333-8333-333333333333";
        private const string Thread5001 = "c4a70000-0000-4000-8000-000000000001";
        private readonly ApplyServerFixture _server;

        public ChatJobTests(ApplyServerFixture server) => _server = server;

        [Fact]
        public async Task TheMessagesTabOpensTheThreadMarksItReadDownloadsAndSendsWithAndWithoutAttachments()
        {
            // Dispatcher Dana writes in 5001's thread, with a file attached.
            var incoming = Guid.NewGuid().ToString();
            // A fresh Guid in the message id and the attachment title keeps reruns from matching
            // earlier data; the title is also the key of the bytes in Files.
            var title = $"directions-{incoming}.txt";
            // The store is changed under Gate, which is released before the app starts so the
            // server can serve these edits.
            await Gate.WaitAsync();
            Files[title] = System.Text.Encoding.UTF8.GetBytes("Take the south gate.");
            Messages().Add(new JObject
            {
                ["id"] = incoming, ["messageThreadId"] = Thread5001, ["source"] = "dispatch", ["text"] = "Directions attached.", ["createdAt"] = DateTime.UtcNow,
                ["sentAt"] = DateTime.UtcNow, ["createdBy"] = Dana,
                ["attachments"] = new JArray(new JObject { ["id"] = Guid.NewGuid(), ["title"] = title, ["type"] = "text/plain", ["key"] = title, ["createdBy"] = Dana })
            });
            Gate.Release();
            using var launcher = await _server.StartSignedInAsync();
            var jobs = launcher.ViewModel<BlendJobsViewModel>("BlendJobsView");
            var picked = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), $"field-notes-{Guid.NewGuid():N}.txt");
            File.WriteAllText(picked, "tower 3 is slow");
            var job = Until(() => jobs.Jobs?.FirstOrDefault(j => j.UniqueId == 501));
            launcher.Tap(jobs.JobSelectedCommand, job);
            var page = launcher.WaitFor("BlendJobOverviewView");
            var overview = (BlendJobOverviewViewModel)page.BindingContext;
            Until(() => !overview.IsBusy);
            // The native TabHost is reached through the renderer, so the click goes through
            // Android's tab widget rather than the view model.
            var tabs = Renderer<DrameniaTabStripRenderer>(page).Control.FindViewById<TabHost>(Apply.Droid.Resource.Id.tabHost);

            launcher.OnMain(() => tabs.TabWidget.GetChildTabViewAt(2).PerformClick());

            // Dana is the thread's only other participant: the selection goes straight to the thread, which marks her message read.
            var thread = launcher.ViewModel<MessageThreadViewModel>("MessageThreadView");
            // Both the native strip and the view model's index must fall back to 0 once the thread
            // has opened.
            launcher.WaitUntil(() => tabs.CurrentTab == 0 && overview.SelectedTabIndex == 0, "the strip is back on Overview");
            // The read mark is checked in the store: the participant entry with that id must come
            // to hold the incoming message's id.
            Until(() => Participant("c4a70000-0000-4000-8000-000000000202")["lastReadMessageId"]?.ToString() == incoming);

            var download = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Download", title);
            // Tapping the incoming message downloads its attachment into Download under
            // LocalApplicationData, named by its title and holding exactly the bytes put into
            // Files.
            launcher.Tap(thread.MessageTappedCommand, thread.ChatMessages.Single(m => m.Id == Guid.Parse(incoming)));
            Until(() => File.Exists(download) && File.ReadAllText(download) == "Take the south gate.");

            var photo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), $"chat-{Guid.NewGuid():N}.jpg");
            File.WriteAllText(photo, "photo bytes");
            // Each Give call sets what the next pick returns, and each enqueued answer picks the
            // source when AddAttachmentCommand asks: Photos first, then Storage.
            CrossMedia.GivePhotos(photo);
            UserDialogs.Answers.Enqueue(LabelsAndPlaceHolders.Photos);
            await launcher.OnMain(() => thread.AddAttachmentCommand.ExecuteAsync(null));
            Xamarin.Essentials.FilePicker.GiveFiles(picked);
            UserDialogs.Answers.Enqueue(LabelsAndPlaceHolders.Storage);
            await launcher.OnMain(() => thread.AddAttachmentCommand.ExecuteAsync(null));
            Assert.Equal(2, thread.AttachmentCount);
            await launcher.OnMain(() => thread.SendMessageCommand.ExecuteAsync(null));
            var sent = (JArray)Messages().Last()["attachments"];
            // The attachments keep the order they were added in, each key resolves in Files to the
            // uploaded bytes, and titles are bare file names.
            Assert.Equal(new[] { "photo bytes", "tower 3 is slow" }, sent.Select(a => System.Text.Encoding.UTF8.GetString(Files[a["key"].ToString()])));
            Assert.Equal(new[] { Path.GetFileName(photo), Path.GetFileName(picked) }, sent.Select(a => a["title"]?.ToString()));

            var text = $"on my way {Guid.NewGuid():N}";
            launcher.OnMain(() => thread.MessageText = text);
            // A text-only send reaches the store and the thread's list, and leaves no pending
            // attachment and a null MessageText.
            await launcher.OnMain(() => thread.SendMessageCommand.ExecuteAsync(null));
            Assert.Equal(text, Messages().Last()["text"]?.ToString());
            Assert.Contains(thread.ChatMessages, m => m.Text == text);
            Assert.Equal(0, thread.AttachmentCount);
            Assert.Null(thread.MessageText);
        }

        /// <summary>
        /// Reads the thread's live message array on each call, so Last() is the newest stored
        /// message.
        /// </summary>
        private static JArray Messages() => (JArray)Find("chatThreads", "id", Thread5001)["messages"];

        private static JToken Participant(string id) =>
            All("chatThreads").SelectMany(t => t["participants"]).First(p => p["id"].ToString() == id);
    }
}
