/*
 * Checks two I2 Localization behaviours. Each tap on the CycleLanguage button moves
 * LocalizationManager.CurrentLanguage to the next of eight languages and swaps the flag sprite to
 * match. LocalizeHide turns its SpriteRenderer on or off as the current language changes.
 */
using System.Linq;
using I2.Loc;
using UnityEngine;
using Xunit;

public class LocalizationTests
{
    public LocalizationTests() { World.New(); }

    [Fact]
    public void EachTapOnCycleLanguageStepsToTheNextLanguageAndItsFlag()
    {
        GameObject button = World.Box("language", 0, 0);
        CycleLanguage cycle = button.AddComponent<CycleLanguage>();
        cycle.languageIcon = World.Obj("flag").AddComponent<SpriteRenderer>();
        // The expected cycle order; English is both the starting language and the one the eighth
        // tap wraps back to.
        string[] order = { "English", "Japanese", "German", "Spanish", "French", "Italian", "Portuguese", "Korean" };
        Sprite[] flags = order.Select(n => new Sprite(n)).ToArray();
        cycle.usaFlag = flags[0]; cycle.japaneseFlag = flags[1]; cycle.germanFlag = flags[2]; cycle.spanishFlag = flags[3];
        cycle.frenchFlag = flags[4]; cycle.italianFlag = flags[5]; cycle.portugueseFlag = flags[6]; cycle.koreanFlag = flags[7];
        Host.Step();
        Assert.Same(flags[0], cycle.languageIcon.sprite);
        // With i % 8, the eighth tap expects order[0] and flags[0] again, which checks the wrap
        // from Korean back to English.
        for (int i = 1; i <= order.Length; i++)
        {
            Host.Tap(Vector2.zero);
            Assert.Equal(order[i % 8], LocalizationManager.CurrentLanguage);
            Assert.Same(flags[i % 8], cycle.languageIcon.sprite);
        }
        // No exception was recorded during any of the taps.
        Assert.Empty(Host.exceptions);
    }

    [Fact]
    public void LocalizeHideHidesItsRendererWhenTheLanguageBecomesEnglish()
    {
        LocalizationManager.CurrentLanguage = "French";
        GameObject go = World.Obj("englishOnlyArt");
        SpriteRenderer sr = go.AddComponent<SpriteRenderer>();
        go.AddComponent<LocalizeHide>().hideIfEnglish = true;
        Host.Step();
        Assert.True(sr.enabled);
        // There is no step between setting the language and checking the renderer; LocalizeHide
        // reacts to the change itself.
        LocalizationManager.CurrentLanguage = "English";
        Assert.False(sr.enabled);
        LocalizationManager.CurrentLanguage = "Korean";
        Assert.True(sr.enabled);
    }
}
