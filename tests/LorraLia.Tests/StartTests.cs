/*
 * These tests check that the app opens on the home page of the saved language. They also check
 * that picking the other language replaces the home page and persists the choice.
 */
using System;
using LorraLia.Helpers;
using Xamarin.Forms;
using Xunit;

namespace LorraLia.Tests
{
    public class StartTests : AppTest
    {
        [Theory]
        [InlineData("", typeof(HomePage))]
        [InlineData("ENGLISH", typeof(HomePageEN))]
        public void StartsOnTheHomeOfTheSavedLanguage(string language, Type home)
        {
            StartApp(language);

            Assert.IsType(home, Current);
        }

        [Theory]
        [InlineData("", "ENGLISH", typeof(HomePageEN))]
        [InlineData("ENGLISH", "PORTUGUÊS", typeof(HomePage))]
        public void PickingTheOtherLanguageReplacesTheHomeAndIsRemembered(string language, string picked, Type otherHome)
        {
            StartApp(language);

            // Index 0 selects the other language from either start, as the picked values show.
            Find<Picker>(p => true).SelectedIndex = 0;
            WaitFor(() => otherHome.IsInstanceOfType(Current));

            // A single page on the stack means the home was replaced rather than pushed. A restart
            // without a language then proves that Settings.Key persisted.
            Assert.Single(Current.Navigation.NavigationStack);
            Assert.Equal(picked, Settings.Key);
            StartApp();
            Assert.IsType(otherHome, Current);
        }
    }
}
