// Stand-in for the Android share plugin: there is no device here, so each share is kept and printed.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AndroidSocialGate
{
    public class Share
    {
        public string title, text, albumName;
        public Texture2D screenshot;
    }

    public static readonly List<Share> shares = new List<Share>();

    public static void StartShareIntent(string title, string text, Texture2D screenshot, string albumName)
    {
        shares.Add(new Share { title = title, text = text, screenshot = screenshot, albumName = albumName });
        Console.WriteLine("[AndroidSocialGate] share \"" + title + "\" " + text + (screenshot == null ? "" : " with " + screenshot.width + "x" + screenshot.height + " image"));
    }
}
