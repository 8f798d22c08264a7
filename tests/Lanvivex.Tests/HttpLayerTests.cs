using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Lanvivex.StandIn;
using Winton.Core;
using Winton.Core.App;
using Winton.Lanvivex.Service.Pcl.ViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Lanvivex.Tests
{
    /// <summary>A launcher that shows one BaseContentPage, so the HTTP layer runs on the stand-in phone.</summary>
    [Activity(MainLauncher = true)]
    public class HttpTestActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// Set when the activity is created; the tests reach the page only through it.
        /// </summary>
        public static HttpTestPage Page;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Forms.Init(this, savedInstanceState);
            TranslateCore.Initialize();
            Page = new HttpTestPage();
            LoadApplication(new Xamarin.Forms.Application { MainPage = new NavigationPage(Page) });
        }
    }

    public class HttpTestPage : BaseContentPage
    {
        /// <summary>
        /// Holds the last model handed to OnHttpCustomStatus, so a test can see which status
        /// reached the page.
        /// </summary>
        public JsonResponseModel CustomStatus;

        public HttpTestPage() { WrapperMainLayout(new Label { Text = "page" }); }

        public override Task OnHttpCustomStatus(JsonResponseModel model)
        {
            CustomStatus = model;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Post body that implements IUserResponsed, so the reposted body can carry the user's answer,
    /// as the question test checks.
    /// </summary>
    public class Question : IUserResponsed
    {
        public List<string> UserResponsed { get; set; }
    }

    public class HttpLayerTests : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly Queue<string> replies = new Queue<string>();
        readonly List<string> bodies = new List<string>();
        readonly string url;
        readonly Phone phone;

        public HttpLayerTests()
        {
            // Binding port 0 lets the OS pick a free port; the socket is stopped at once so that
            // HttpListener can take that port.
            var port = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            port.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            // Serves in the background for the whole test and stops once Dispose closes the
            // listener.
            Task.Run(Serve);
            phone = Phone.Start(typeof(HttpTestActivity).Assembly);
            // Relies on OnCreate having set Page; it points the page's posts at the listener, on
            // the UI thread.
            Forms.UiThread.Invoke(() => HttpTestActivity.Page.Server = url);
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); } catch { return; }
                // Bodies are stored under a lock because the serving loop and the test use the
                // list from different threads.
                lock (bodies) bodies.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                // Each request consumes one queued reply, so a test enqueues one per post before
                // starting it.
                var bytes = Encoding.UTF8.GetBytes(replies.Dequeue());
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        Task<T> OnUi<T>(Func<Task<T>> call) => Forms.UiThread.Invoke(call);

        static T Done<T>(Task<T> task)
        {
            // Ten seconds bound each call, so a hang fails with a message instead of blocking the
            // run.
            Assert.True(task.Wait(TimeSpan.FromSeconds(10)), "the call did not finish");
            return task.Result;
        }

        public void Dispose()
        {
            phone.Dispose();
            // Closing the listener makes the pending GetContextAsync throw, which ends Serve.
            listener.Close();
        }

        [Fact]
        public void SuccessReplyGivesTheData()
        {
            replies.Enqueue(new { Message = "好" }.ToJsonNetResponse());
            var call = OnUi(() => HttpTestActivity.Page.Post<AppCUDOutputModel>("App/Test", new { Id = 7 }));
            phone.Do("wait");
            var (ok, data) = Done(call);
            Assert.True(ok);
            Assert.Equal("好", data.Message);
            // The posted object is serialized with lowercase names, so Id goes out as "id": 7.
            Assert.Contains("\"id\": 7", bodies[0]);
        }

        [Fact]
        public void ErrorsAndUnparsableRepliesAreShownAndFail()
        {
            replies.Enqueue(new JsonResponseModel { Errors = new List<string> { "庫存不足" }, Status = "400" }.ToJsonNet());
            var call = OnUi(() => HttpTestActivity.Page.Post<AppCUDOutputModel>("App/Test", new { }));
            Assert.Contains("庫存不足", phone.Do("wait"));
            phone.Tap("庫存不足");
            // Once the error popup is dismissed, the call reports failure in its first item.
            Assert.False(Done(call).Item1);

            replies.Enqueue("<html>not json</html>");
            call = OnUi(() => HttpTestActivity.Page.Post<AppCUDOutputModel>("App/Test", new { }));
            Assert.Contains("無法反序列化", phone.Do("wait"));
            phone.Tap("無法反序列化");
            Assert.False(Done(call).Item1);
        }

        [Fact]
        public void CustomStatusGoesToThePage()
        {
            replies.Enqueue(new JsonResponseModel { Data = new { Status = 3 }, Status = "426" }.ToJsonNet());
            var call = OnUi(() => HttpTestActivity.Page.Post<AppCUDOutputModel>("App/Test", new { }));
            phone.Do("wait");
            // Status 426 reaches the page's OnHttpCustomStatus override, and the call still
            // reports failure.
            Assert.False(Done(call).Item1);
            Assert.Equal("426", HttpTestActivity.Page.CustomStatus.Status);
        }

        [Fact]
        public void QuestionIsAnsweredAndPostedAgain()
        {
            replies.Enqueue(new AppCUDOutputModel { UserResponse = UserResponse.NewYesOrNo("要覆蓋嗎?", "OVERWRITE") }.ToJsonNetResponse());
            replies.Enqueue(new AppCUDOutputModel { Message = "已覆蓋" }.ToJsonNetResponse());
            var call = OnUi(() => HttpTestActivity.Page.Post<AppCUDOutputModel>("App/Test", new Question()));
            Assert.Contains("要覆蓋嗎?", phone.Do("wait"));
            phone.Tap(TranslateCore.是);
            phone.Do("wait");
            var (result, data) = Done(call);
            Assert.True(result.IsContinue);
            Assert.Equal("已覆蓋", data.Message);
            // Answering yes makes a second post whose body carries the question's key with _1.
            Assert.Contains("OVERWRITE_1", bodies[1]);
        }

        [Fact]
        public void SettingSurvivesARestart()
        {
            var dir = Path.Combine(Path.GetTempPath(), "lanvivex-settings-" + Guid.NewGuid().ToString("N"));
            // Two phones are started in turn on the same data directory; the value written by the
            // first must be read by the second.
            using (var first = Phone.Start(typeof(HttpTestActivity).Assembly, dir))
                Forms.UiThread.Invoke(() => AppPropertiesHelper.SetValue("Server", "http://saved/"));
            using (var second = Phone.Start(typeof(HttpTestActivity).Assembly, dir))
                Assert.Equal("http://saved/", Forms.UiThread.Invoke(() => AppPropertiesHelper.GetValue<string>("Server")));
            Directory.Delete(dir, true);
        }
    }
}
