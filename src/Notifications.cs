/*
 * Holds serialized notification texts. The share methods pick a random line and append the link
 * text from the global game settings. The three scheduling methods pass one stored message and a
 * delay in minutes to the global notifications object.
 */
using UnityEngine;

[System.Serializable]
public struct Notifications
{
    public string[] shareWinText;
    public string[] shareLoseText;
    public string title;
    public string rouletteReady;
    public string chestReady;
    public string dailyQuestReady;

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so every index is valid, but each share array
    /// needs at least one entry.
    /// </summary>
    public string GetShareWinText() { return shareWinText[Random.Range(0, shareWinText.Length)] + "\n\n" + GlobalController.instance.gameSettings.facebookLinkText; }
    public string GetShareLoseText() { return shareLoseText[Random.Range(0, shareLoseText.Length)] + "\n\n" + GlobalController.instance.gameSettings.facebookLinkText; }
    public void ChestNotification(int delayMinutes) { SendNotification(chestReady, delayMinutes); }
    public void QuestNotification(int delayMinutes) { SendNotification(dailyQuestReady, delayMinutes); }
    public void RouletteReady(int delayMinutes) { SendNotification(rouletteReady, delayMinutes); }
    void SendNotification(string message, int minutes) { GlobalController.instance.notifications.AddNotification(minutes, message); }
}
