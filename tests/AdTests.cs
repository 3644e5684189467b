/*
 * Each test points WWW_ROOT at a folder and builds the object through Example.Create. It then
 * checks the shared CONTROLLER fields, the banner texture or the console output. CONTROLLER is
 * static and the variable is process-wide, so tests share that state.
 */
using System;
using System.IO;
using Xunit;

public class AdTests
{
    /// <summary>
    /// Resolved from the test binaries' folder; it holds the action .xml answers and banner.png
    /// that the stub WWW reads.
    /// </summary>
    static readonly string Ads = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../stubs/ads"));

    static CustomAdIntegrate Setup(string root)
    {
        Environment.SetEnvironmentVariable("WWW_ROOT", root);
        return Example.Create();
    }

    [Fact]
    public void RequestSetsTheAnswerAndLoadsTheBanner()
    {
        CustomAdIntegrate ad = Setup(Ads);
        ad.RequestServerAd();
        Assert.Equal(12, CONTROLLER.adInterval);
        Assert.Equal(3, CONTROLLER.superOverAdInterval);
        Assert.Equal("http://www.adserver.example/game", CONTROLLER.InGameFullAdLinkURL);
        Assert.True(CONTROLLER.adImageDownloaded);
        Assert.Equal(File.ReadAllBytes(Path.Combine(Ads, "banner.png")), ad.imgGO.renderer.material.mainTexture.bytes);
    }

    [Fact]
    public void RequestThatNothingAnswersLoadsNoBanner()
    {
        // No answer file is found under this path, so the stub WWW sets error instead of bytes.
        CustomAdIntegrate ad = Setup(Path.Combine(Ads, "none"));
        ad.RequestServerAd();
        Assert.Null(ad.imgGO.renderer.material.mainTexture);
    }

    [Fact]
    public void ShowCloseAndDownload()
    {
        CustomAdIntegrate ad = Setup(Ads);
        ad.RequestServerAd();
        StringWriter output = new StringWriter();
        // The stub's OpenURL writes to the console, so capturing output is how the test counts
        // link openings.
        Console.SetOut(output);
        ad.ShowMe();
        Assert.Equal(0.4f, ad.gameObject.transform.localPosition.z);
        ad.closeBufferBtn.Click();
        Assert.Equal(CONTROLLER.HIDEPOS, ad.gameObject.transform.localPosition);
        Assert.DoesNotContain("OpenURL", output.ToString());
        ad.ShowMe();
        // The second ShowMe is expected to leave the position at HIDEPOS, not move it back in.
        ad.gameObject.transform.localPosition = CONTROLLER.HIDEPOS;
        ad.ShowMe();
        Assert.Equal(CONTROLLER.HIDEPOS, ad.gameObject.transform.localPosition);
        ad.downloadBtn.Click();
        Assert.Single(output.ToString().Split('\n'), "OpenURL http://www.adserver.example/game");
        Assert.False(CONTROLLER.isShowingFullScreenAd);
    }
}
