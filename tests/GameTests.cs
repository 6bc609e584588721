/*
 * Exercises the notification texts and reminders, the achievement sound, the shockwave's game over
 * broadcast and the shield effect lookup with xUnit facts. Each fact builds its own scene objects,
 * and since AddComponent runs Awake, the newest GlobalController or AudioManager becomes the
 * static instance the fact relies on. Because those instances and Messenger's listeners are
 * static, the facts depend on parallel runs being turned off for the assembly.
 */
using System;
using System.IO;
using Ragdoll.Upgrades;
using UnityEngine;
using Xunit;

public class GameTests
{
    static Notifications Texts()
    {
        // A new GlobalController replaces the static instance, so each fact starts with an empty
        // notification list.
        new GameObject("Global").AddComponent<GlobalController>().gameSettings = new GameSettings { facebookLinkText = "link" };
        return new Notifications { shareWinText = new[] { "won", "champion" }, shareLoseText = new[] { "lost" }, chestReady = "chest", dailyQuestReady = "quest", rouletteReady = "roulette" };
    }

    [Fact]
    public void ShareTextsEndWithTheFacebookLink()
    {
        Notifications notifications = Texts();

        // The win text is picked from two, so either message followed by a blank line and the link
        // passes.
        Assert.Contains(notifications.GetShareWinText(), new[] { "won\n\nlink", "champion\n\nlink" });
        Assert.Equal("lost\n\nlink", notifications.GetShareLoseText());
    }

    [Fact]
    public void RemindersFallDueAfterTheirMinutes()
    {
        Notifications notifications = Texts();
        DateTime before = DateTime.Now;

        notifications.ChestNotification(10);
        notifications.QuestNotification(20);
        notifications.RouletteReady(30);

        var scheduled = GlobalController.instance.notifications.scheduled;
        Assert.Equal(new[] { "chest", "quest", "roulette" }, scheduled.ConvertAll(x => x.message));
        for (int i = 0; i < 3; i++)
        {
            // Each reminder must fall due 10, 20 or 30 minutes after some moment between the start
            // of the fact and this check.
            Assert.InRange(scheduled[i].dueTime, before.AddMinutes(10 * (i + 1)), DateTime.Now.AddMinutes(10 * (i + 1)));
        }
    }

    [Fact]
    public void AchievementSoundPlaysOnTheUiMixer()
    {
        AudioManager audio = new GameObject("Audio").AddComponent<AudioManager>();
        audio.uiMixerSource = new GameObject("UI mixer").AddComponent<AudioSource>();
        audio.audioFiles.achievementAudio = new AudioClip { name = "achievement" };
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // Console output is captured so the printed line can be read, and it is restored in
        // finally even if PlaySound throws.
        Console.SetOut(output);
        try
        {
            new GameObject("Popup").AddComponent<PlayAchievementSound>().PlaySound();
        }
        finally
        {
            Console.SetOut(console);
        }

        Assert.Equal("AudioSource UI mixer plays achievement", output.ToString().Trim());
    }

    [Fact]
    public void StoppedShockwaveBroadcastsGameOver()
    {
        GameObject shockwave = new GameObject("Shockwave");
        shockwave.AddComponent<GameOverSWCallBack>();
        int heard = 0;
        Messenger.AddListener("gameOverSW", () => heard++);
        Messenger.AddListener("gameOverSW", () => heard += 10);

        shockwave.SendMessage("OnParticleSystemStopped");

        // Both listeners run once, so 1 + 10 = 11; each closure counts only into this fact's local
        // variable.
        Assert.Equal(11, heard);
    }

    [Fact]
    public void MainEffectIsTheMatchingShield()
    {
        GameObject fire = new GameObject("Fire");
        ShieldEffects effects = new ShieldEffects
        {
            shieldEffects = new[] { new ShieldEffects.Effects { shield = new GameObject("Ice") }, new ShieldEffects.Effects { type = (ShieldType)1, shield = fire } }
        };

        // The first entry keeps the default type 0, so only the second entry matches type 1, and
        // type 2 matches none.
        Assert.Same(fire, effects.GetMainEffect(x => x.type == (ShieldType)1));
        Assert.Null(effects.GetMainEffect(x => x.type == (ShieldType)2));
    }
}
