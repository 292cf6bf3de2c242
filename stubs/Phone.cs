// Stand-ins for the phone's own services, which are not rebuilt: the Android toast and the share
// sheet. Each logs what it was asked to show.
using UnityEngine;

public static class ShowToast
{
    public static void showToastMessage(string message) => Debug.Log("[toast] " + message);
}

public static class SocialNetworks
{
    public static void ShareURL(string title, string url) => Debug.Log("[share] " + title + " " + url);
}
