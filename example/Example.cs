/*
 * Create fills the image object and both buttons before Awake and Start run, so those methods
 * already have them, and the tests reuse it. Main maps each command-line word to one call or click
 * on that instance. It then prints the shared CONTROLLER ad fields, so every word shows the state
 * it leaves behind.
 */
using System;
using UnityEngine;
// The start: does Unity's part as the scene would, then runs each word on the command line.
public static class Example
{
    public static CustomAdIntegrate Create()
    {
        CustomAdIntegrate ad = new CustomAdIntegrate { imgGO = new GameObject(), downloadBtn = new UIButton(), closeBufferBtn = new UIButton() };
        ad.SendMessage("Awake");
        ad.SendMessage("Start");
        return ad;
    }

    static void Main(string[] args)
    {
        CustomAdIntegrate ad = Create();
        foreach (string word in args)
        {
            // A word matching none of the four calls nothing, yet its state line is still printed.
            if (word == "request") ad.RequestServerAd();
            else if (word == "show") ad.ShowMe();
            else if (word == "close") ad.closeBufferBtn.Click();
            else if (word == "download") ad.downloadBtn.Click();
            Console.WriteLine($"{word}: adInterval {CONTROLLER.adInterval}, superOverAdInterval {CONTROLLER.superOverAdInterval}, link {CONTROLLER.InGameFullAdLinkURL}, adImageDownloaded {CONTROLLER.adImageDownloaded}, isShowingFullScreenAd {CONTROLLER.isShowingFullScreenAd}");
        }
    }
}
