/*
 * Tests Final's licence checking against a local LicenseServer that refuses every request. The
 * service tests point FINAL_LICENSE_SERVICE_URL at a fresh server, then read its request count
 * before stopping it. The other tests call the protected CheckLicenseLimit through LimitCheck and
 * count the message boxes it opens. ClosingBoxes closes those boxes from a timer on an STA thread
 * of its own, so a refused check cannot block the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Final;
using Final.Licensing;
using Stubs;
using Xunit;

public class FinalTests
{
    private static LicenseServer StartServer()
    {
        LicenseServer server = new LicenseServer().Start();
        // The variable is process-wide and is never reset here, so it stays pointed at this server
        // after the test.
        Environment.SetEnvironmentVariable("FINAL_LICENSE_SERVICE_URL", server.Url);
        return server;
    }

    [Fact]
    public void GetStatusIsRefusedOnceByTheServerThenFinal()
    {
        LicenseServer server = StartServer();
        LicenseCheck check = new LicenseCheck("Depth Analyzer Pro", "machine\tid", "vendor", "module", "mail", "url", "", "");
        // The first call reaches the server, and the refusal yields -1 and leaves the fault text
        // for GetErrorMessage.
        Assert.Equal(-1, check.GetStatus());
        // The server's fault text is wrapped in hidden format 34, which the stand-in accessor returns as "34".
        Assert.Equal("34", check.GetErrorMessage());
        // The second call gives -2 without a new request, which the count of 1 confirms.
        Assert.Equal(-2, check.GetStatus());
        Assert.Equal(1, server.Requests);
        server.Stop();
    }

    [Fact]
    public void EveryServiceOperationIsRefused()
    {
        LicenseServer server = StartServer();
        using (AuthenticationService service = new AuthenticationService())
        {
            Assert.Contains("CheckLicense", Assert.ThrowsAny<SoapException>(() => service.CheckLicense("v", "m", "id")).Message);
            Assert.Contains("ActivateMachine", Assert.ThrowsAny<SoapException>(() => service.ActivateMachine("v", "m", "id", "key")).Message);
            Assert.Contains("CheckLicenseV2", Assert.ThrowsAny<SoapException>(() => service.CheckLicenseV2("s", new byte[] { 1 })).Message);
            Assert.Contains("RegisterSale", Assert.ThrowsAny<SoapException>(() => service.RegisterSale("v", "m", "e", "n", "e2", "a", DateTime.Now, 1m, 0m, 0m, "r", "c", "ch", 30)).Message);

            // The async form reports the fault through the completed event's Error instead of
            // throwing, and reading Result then throws.
            CheckLicenseCompletedEventArgs completed = null;
            ManualResetEvent done = new ManualResetEvent(false);
            service.CheckLicenseCompleted += (sender, e) => { completed = e; done.Set(); };
            service.CheckLicenseAsync("v", "m", "id");
            // The wait is capped at ten seconds, so a lost callback fails the test instead of
            // hanging it.
            Assert.True(done.WaitOne(10000));
            Assert.IsAssignableFrom<SoapException>(completed.Error);
            Assert.ThrowsAny<Exception>(() => completed.Result);
        }
        // Four synchronous calls and one async call make five requests.
        Assert.Equal(5, server.Requests);
        server.Stop();
    }

    private class LimitCheck : LicenseCheck
    {
        public LimitCheck() : base("p", "id", "v", "m", "e", "u", "", "")
        {
        }

        public bool Check(string rules, string account, string instrument, out string error)
        {
            return CheckLicenseLimit(rules, account, instrument, out error);
        }
    }

    // Closes the message boxes the check opens and counts them. Hidden strings 280 and 496 start the account and
    // instrument rules, and 300 and 514 are taken out of them, as the stand-in accessor returns them.
    private static int ClosingBoxes(Action action)
    {
        // A thread of its own, so no window or timer of another test meets the boxes.
        HashSet<Form> closed = new HashSet<Form>();
        // A failure in the action, including a failed assertion, is carried back and rethrown on
        // the test thread.
        Exception failure = null;
        Thread thread = new Thread(() =>
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                // The timer ticks inside the box's modal loop, on the thread that opened it.
                timer.Tick += (sender, e) =>
                {
                    // InvokeRequired is true for forms made on other threads, so only this
                    // thread's boxes are closed, without a cross-thread call.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !form.InvokeRequired).ToArray())
                    {
                        closed.Add(form);
                        form.Close();
                    }
                };
                timer.Start();
                try { action(); } catch (Exception e) { failure = e; }
            }
        });
        // WinForms needs an STA thread for its modal message-box loop.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
            throw failure;
        return closed.Count;
    }

    [Fact]
    public void CheckLicenseLimitPassesListedPrefixesAndIgnoresOtherRules()
    {
        string error = "x";
        // The account AB123 is expected to match the ab prefix and the instrument to match es, and
        // the other rule is ignored.
        int boxes = ClosingBoxes(() => Assert.True(new LimitCheck().Check("280300,sim,ab;496514,es;other;", "AB123", "ES 03-27", out error)));
        Assert.Null(error);
        Assert.Equal(0, boxes);
    }

    [Fact]
    public void CheckLicenseLimitRefusesAnUnlistedAccountOrInstrumentWithOneBox()
    {
        LimitCheck check = new LimitCheck();
        string error = null;
        int boxes = ClosingBoxes(() =>
        {
            // Live1 matches no listed account prefix, so the account rule refuses it with error
            // 320 and one box.
            Assert.False(check.Check("280300,sim;496514,es", "Live1", "ES 03-27", out error));
            Assert.Equal("320", error);
            // The same rule text again returns the stored result without a second box.
            Assert.False(check.Check("280300,sim;496514,es", "Live1", "ES 03-27", out error));
            // A new LimitCheck has no stored result: Sim1 passes, NQ is not listed, and the second
            // box comes with error 532.
            Assert.False(new LimitCheck().Check("280300,sim;496514,es", "Sim1", "NQ 03-27", out error));
            Assert.Equal("532", error);
        });
        // One box per LimitCheck instance, and none for the repeated call.
        Assert.Equal(2, boxes);
    }
}
