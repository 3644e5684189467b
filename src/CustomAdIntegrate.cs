/*
 * Fetches a full-screen in-game ad setup from a server with an HTTP POST, parses the XML reply
 * into static fields on CONTROLLER, then downloads the banner image onto imgGO's material. ShowMe
 * moves the object into view at CONTROLLER.SHOWPOS. Either button hides it, and the download
 * button first opens the stored link. HideMe clears the downloaded flags, moves the object to
 * HIDEPOS and starts LoadAD again, so every dismissal refetches the next ad.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
public class CustomAdIntegrate : MonoBehaviour
{

    public static CustomAdIntegrate instance;

    public UIButton downloadBtn, closeBufferBtn;
    private bool imageLoaded = false;
    public GameObject imgGO;

    void Awake()
    {
        // The static instance gives other code access to this object, and DontDestroyOnLoad keeps
        // it alive across scene loads.
        instance = this;
        DontDestroyOnLoad(this);
    }

    void Start()
    {
        // Data tags each button so closeTheBanner can tell them apart: 0 only closes, while 1
        // opens the ad link and then closes.
        closeBufferBtn.Data = 0;
        closeBufferBtn.SetValueChangedDelegate(closeTheBanner);

        downloadBtn.Data = 1;
        downloadBtn.SetValueChangedDelegate(closeTheBanner);
    }


    void closeTheBanner(IUIObject Control)
    {
        UIButton _button = Control as UIButton;

        if (_button != null)
        {
            if ((int)_button.Data == 0)
            {
            }
            else if ((int)_button.Data == 1)
            {
                // The link opens only when one has been stored; either way HideMe runs below.
                if(CONTROLLER.InGameFullAdLinkURL != string.Empty)
                Application.OpenURL(CONTROLLER.InGameFullAdLinkURL);
            }

            HideMe();
        }
    }

    public void RequestServerAd()
    {
        StartCoroutine(LoadAD());
    }
    IEnumerator LoadAD()
    {
        string url = "http://www.adserver.example/battleofchepaukad/unity/unitytophp.php";

        WWWForm form = new WWWForm();
        form.AddField("action", "ingamecustomfullad");
        form.AddField("device", "android");

        Debug.Log("check1==");
        WWW www = new WWW(url, form);
        yield return www;

        // On a network error nothing is parsed and earlier CONTROLLER values stay, but the banner
        // load below still runs.
        if (www.error == null)
        {
            try
            {
                string xml = www.text;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xml);

                Debug.Log(xml);

                XmlNode customAdNode = xmlDoc.SelectSingleNode("ingamecustomfullad");

                // The reply needs a root ingamecustomfullad element with a status child. A missing
                // node or non-integer text throws, and the catch then skips the remaining
                // assignments.
                int status = int.Parse(customAdNode.SelectSingleNode("status").InnerText);

                if (status == 1)
                {
                    CONTROLLER.adInterval = int.Parse(customAdNode.SelectSingleNode("ballcount").InnerText);
                    CONTROLLER.superOverAdInterval = int.Parse(customAdNode.SelectSingleNode("superover").InnerText);

                    XmlNode bannerNode = customAdNode.SelectSingleNode("adbanner");

                    CONTROLLER.ServerAdType = int.Parse(bannerNode.Attributes["adtype"].Value);

                    // Link and image URLs are replaced only for adtype 1, so other types keep the
                    // URLs from the previous reply.
                    if (CONTROLLER.ServerAdType == 1)
                    {
                        CONTROLLER.InGameFullAdLinkURL = bannerNode.SelectSingleNode("imglink").InnerText;
                        CONTROLLER.InGameFullAdBannerURL = bannerNode.SelectSingleNode("imgurl").InnerText;
                    }
                }
            }
            catch (System.Exception) { }
        }

        www.Dispose();

        // Runs after every request, whether or not parsing succeeded.
        StartCoroutine(LoadFullAdBanner());
    }

    public IEnumerator LoadFullAdBanner()
    {
        // The 4x4 texture is a starting size; LoadImageIntoTexture resizes it to the downloaded
        // image.
        Texture2D bannerTexture = new Texture2D(4, 4, TextureFormat.ARGB32, false);

        if (CONTROLLER.InGameFullAdBannerURL != string.Empty)
        {
            WWW www = new WWW(CONTROLLER.InGameFullAdBannerURL);
            yield return www;

            if (www.isDone)
            {
                if (www.error == null || www.error == string.Empty)
                {
                    www.LoadImageIntoTexture(bannerTexture);

                    // Without imgGO the texture is discarded and both flags stay false.
                    if (imgGO != null)
                    {
                        imageLoaded = true;
                        CONTROLLER.adImageDownloaded = true;
                        imgGO.renderer.material.mainTexture = bannerTexture;
                    }
                }
            }
            www.Dispose();
        }
    }

    public void ShowMe()
    {
        // The isShowingFullScreenAd check keeps a second call from repositioning while an ad is
        // already showing.
        if (CONTROLLER.isShowingFullScreenAd == false)
        {
            print("\n Show me of custom ad integrate called");
            CONTROLLER.isShowingFullScreenAd = true;
            gameObject.transform.localPosition = new Vector3(CONTROLLER.SHOWPOS.x, CONTROLLER.SHOWPOS.y, 0.4f);
        }
    }

    public void HideMe()
    {
        imageLoaded = false;
        CONTROLLER.adImageDownloaded = false;
        gameObject.transform.localPosition = CONTROLLER.HIDEPOS;
        StartCoroutine(LoadAD());

        CONTROLLER.isShowingFullScreenAd = false;
    }

}
