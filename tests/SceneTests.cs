/*
 * Drives the sample scene the way a player would. Each test loads a scene, taps buttons found by
 * their drawn text, and then checks the console text printed by the scene and the stubs. Every
 * check rests on that captured text and on static SDK and GUI state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Lorrotix.Platform;
using Xunit;

// The scene, the SDK and the console are shared: one test at a time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

public class SceneTests
{
    readonly StringWriter output = new StringWriter();
    SampleScene scene;

    public SceneTests()
    {
        // Each test gets a new instance, so this writer starts empty. It then holds Load's Repaint
        // frame and everything printed afterwards.
        Console.SetOut( output );
        scene = Program.Load();
    }

    string Tap(params string[] texts)
    {
        foreach (string text in texts) {
            Program.Tap( scene, text );
        }
        // The whole output comes back, not just these taps, so a check on the result also sees
        // earlier lines.
        return output.ToString();
    }

    [Fact]
    public void VersionLabelStripsLineBreaks()
    {
        // Widgets print only on the Repaint frame in Load. The newline right after the text shows
        // that no break is left inside the version string.
        Assert.Contains( "[label] (0, 595.2, 1080, 137) Ver. 1.0.0(42)" + Environment.NewLine, output.ToString() );
    }

    [Fact]
    public void ServiceModeIsDrawnAsBoxAndSwitched()
    {
        GPSDK.setServiceMode( (int)GPConstants.EServiceMode.EServiceModeBeta );
        // Taps send only MouseUp frames, so GUI.drawn keeps the rects from this Repaint. That lets
        // Real be tapped after Alpha without a redraw.
        scene = Program.Load();
        Assert.Contains( "[box] (160, 10, 160, 120) Beta", output.ToString() );
        Assert.Equal( "beta", GPSDK.getServiceMode() );

        Tap( "Alpha" );
        Assert.Equal( "alpha", GPSDK.getServiceMode() );
        Assert.Equal( "box", scene.guiAlpha.name );
        Tap( "Real" );
        Assert.Equal( "real", GPSDK.getServiceMode() );
        Assert.Equal( "button", scene.guiAlpha.name );
    }

    [Fact]
    public void LoginMakesGuestThenSecondLoginFails()
    {
        Tap( "Login" );
        GPUser user = GPSDK.getUser();
        // A second login while logged in keeps the same user and answers with EResponseCodeFail.
        Tap( "Login" );
        Assert.Contains( "[Alert] 로그인 성공 - type : EPlatformTypeGuest IDP ID : " + user.uid + " UserKey : " + user.platformUID, output.ToString() );
        Assert.Contains( "[Alert] 로그인 실패 - code : -1", output.ToString() );
        Assert.Same( user, GPSDK.getUser() );

        Tap( "Logout", "Login" );
        Assert.NotEqual( user.uid, GPSDK.getUser().uid );
        // The key comes from a counter that steps once per login, so the next guest's key is one
        // higher, while uid is a fresh Guid.
        Assert.Equal( int.Parse( user.platformUID ) + 1, int.Parse( GPSDK.getUser().platformUID ) );
    }

    [Fact]
    public void LogoutNeedsAUser()
    {
        Assert.Contains( "[Alert] 로그아웃 실패", Tap( "Logout" ) );
        Assert.Contains( "[Alert] 로그아웃 성공", Tap( "Login", "Logout" ) );
        Assert.Null( GPSDK.getUser() );
    }

    [Fact]
    public void AccountPopupLinksToGooglePlay()
    {
        Assert.Contains( "[Account] nobody logged in", Tap( "Settings" ) );
        // With nobody logged in, the popup returns before onFinishedLoginForLink fires.
        Assert.DoesNotContain( "finishedLoginForLink", output.ToString() );

        Tap( "Login", "Settings" );
        // Only ShowAlertLinkConfirm sets GooglePlay, so this shows that the link chain ran through
        // to it.
        Assert.Equal( GPConstants.EPlatformType.EPlatformTypeGooglePlay, GPSDK.getUser().provider );
        Assert.Contains( "finishedGetAccountLinkStatus", output.ToString() );
    }

    [Fact]
    public void LocalPushArrivesAfterFiveSeconds()
    {
        Stopwatch watch = Stopwatch.StartNew();
        Assert.Contains( "[Toast] 5초 후 로컬 푸시 메시지가 전송됩니다.", Tap( "Local Push" ) );
        Assert.DoesNotContain( "[Push] Local Push Test", output.ToString() );
        Assert.True( SpinWait.SpinUntil( () => output.ToString().Contains( "[Push] Local Push Test" ), 10000 ) );
        // The push is printed from another thread about 5000 ms later. The lower bound of 4900
        // leaves room for timer slack.
        Assert.InRange( watch.ElapsedMilliseconds, 4900, 10000 );
    }

    [Fact]
    public void HostDeliversPushUrl()
    {
        // A well-formed absolute URI goes to ReceivePush instead of being tapped.
        Program.Main( new[] { "https://example.com/event" } );
        Assert.Contains( "[Toast] didReceivePushUrl : https://example.com/event", output.ToString() );
    }

    [Fact]
    public void GooglePlayPurchaseAnswersUnpaid()
    {
        Tap( "IAP Test(Google Play)" );
        Assert.Contains( "[Store] Google Play : com.gonggames.iap.test", output.ToString() );
        Assert.Contains( "[Alert] didFinishedBilling : -1", output.ToString() );
    }

    [Fact]
    public void OnestorePurchaseAnswersPaidWhenTestSetsIt()
    {
        GPNative.paid = true;
        Tap( "IAP Test(Onestore)" );
        Assert.Contains( "[Store] Onestore : 0910093940", output.ToString() );
        Assert.Contains( "[Alert] didFinishedBilling : 0", output.ToString() );
    }

    [Fact]
    public void PromotionLinksToCurrentServer()
    {
        // Tapping Beta first switches the mode, so Page builds the beta host.
        Assert.Contains( "[Alert] receivedBannerLink - linkURL : https://beta.example.com/banner/test", Tap( "Beta", "Promotion" ) );
    }

    [Fact]
    public void SupportIsForTheUserOrAGuest()
    {
        Assert.Contains( "/support/guest", Tap( "Support" ) );
        string shown = Tap( "Login", "Support" );
        Assert.Contains( "/support/" + GPSDK.getUser().platformUID, shown );
    }

    [Fact]
    public void AgreementOpensDefaultTermsThenAgrees()
    {
        // \w+ accepts any mode name as the host. agreedTerms must follow the opened page.
        Assert.Matches( @"\[Agreement\] https://\w+\.example\.com/terms\s+agreedTerms", Tap( "Agreement" ) );
    }

    [Fact]
    public void ClearCacheRemovesOpenedPages()
    {
        // The cache is a set, so the two Support visits count once. With the terms page that makes
        // 2, and after clearing, 0 remain.
        Assert.Contains( "[Cache] 2 pages removed", Tap( "Support", "Agreement", "Support", "Clear Cache" ) );
        Assert.Contains( "[Cache] 0 pages removed", Tap( "Clear Cache" ) );
    }

    [Fact]
    public void LogViewerShowsLinesInOrder()
    {
        string log = Tap( "Logout", "Login", "LogViewer" );
        // The log records Show lines in call order. "[Login] Guest" precedes the success alert
        // because it is shown before onFinishedLogin runs.
        Assert.Matches( @"\[LogViewer\]\s+\[Alert\] 로그아웃 실패\s+\[Login\] Guest\s+\[Alert\] 로그인 성공", log );
    }
}
