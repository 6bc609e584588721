using System;
using System.Collections.Generic;

/// <summary>
/// The game's local notification scheduler: it keeps each notification with the time it falls due.
/// </summary>
[Serializable]
public class LocalNotifications
{
    [Serializable]
    public struct Scheduled
    {
        public DateTime dueTime;
        public string message;
    }

    public List<Scheduled> scheduled = new List<Scheduled>();

    public void AddNotification(int minutes, string message)
    {
        scheduled.Add(new Scheduled { dueTime = DateTime.Now.AddMinutes(minutes), message = message });
    }
}
