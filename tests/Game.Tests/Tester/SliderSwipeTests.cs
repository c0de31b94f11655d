// Driven by the automation server's Swipe: the options music slider sets the volume, and the age-gate
// slider gives the age that accept stores. Both knobs (UISliderButton) follow a drag only while pressed.
using System;
using Slingshot.Audio;
using Slingshot.Game;
using strange.extensions.context.impl;
using UnityEngine;
using Xunit;

namespace Game.Tests.Tester
{
    [Collection(TesterCollection.COLLECTION)]
    public class SliderSwipeTests
    {
        readonly TesterStart _game;

        public SliderSwipeTests(TesterStart game)
        {
            _game = game;
        }

        string Request(string type, string name, float dx = 0)
        {
            // The swipe runs horizontally from 0 to dx through 3 interpolated points 0.02 s apart,
            // with one try and no retry delay.
            var fields = new { Name = name, X = 0, Y = 0, StartX = 0, StartY = 0, EndX = dx, EndY = 0, NumInterpolatedPointsToUse = 3, TimeDelayBetweenInterpolatedPointsInSeconds = 0.02,
                               ShouldConvertFromWorldCoordinates = "false", MaxNumberOfRetries = "1", TimeBetweenRetriesInMilliseconds = "0" };
            return (string)_game.Request(type, fields)["TextResponseMessage"];
        }

        [Fact]
        public void Swiping_the_options_music_slider_left_lowers_the_volume_and_closing_saves_it()
        {
            Assert.Equal("Pass", Request("Tap", "global_HUD/btn_close"));
            GameHost.RunFrames(() => TesterStart.Shown("musicSlider") != null, TimeSpan.FromSeconds(20));
            // The condition is never met, so this runs frames for the full second and lets the
            // dialog settle before the slider is read.
            GameHost.RunFrames(() => false, TimeSpan.FromSeconds(1));
            float before = GameAudioManager.Instance.globalVolume;

            Assert.Equal("Pass", Request("Swipe", "musicSlider/btnSlider", -150));
            float after = GameAudioManager.Instance.globalVolume;
            Assert.True(after < before, before + " -> " + after);
            Assert.Equal("Pass", Request("Tap", "OptionsDialogView/btnClose"));
            // Exact equality shows that closing saves the value the slider set, not a rounded or
            // default one.
            Assert.Equal(after, TesterStart.Get<OptionsModel>().volume);
        }

        [Fact]
        public void Swiping_the_age_gate_slider_then_accepting_stores_the_age_shown()
        {
            // The gate is enabled and the stored age cleared so the popup can be shown and accept
            // has a fresh age to write.
            TesterStart.Get<CascadeConfigModel>().bootstrapConfig.ageCheckConfig.ageGateDisabled = false;
            TesterStart.Get<PlayerStatsModel>().ageCheck = null;
            ((strange.extensions.dispatcher.eventdispatcher.api.IEventDispatcher)((MVCSContext)UnityEngine.Object.FindObjectOfType<SlotsBootstrap>().context).dispatcher)
                .Dispatch("AgeGateEvents_ShowAgeGate", new Slingshot.Core.DataEvent("AgeGateEvents_ShowAgeGate", false));
            GameHost.RunFrames(() => TesterStart.Shown("ageLabel") != null, TimeSpan.FromSeconds(20));   // the popup's panel loads after its view
            GameHost.RunFrames(() => false, TimeSpan.FromSeconds(1));
            // The popup is already up; switching the gate off again keeps it from coming back for
            // later tests that share this game.
            TesterStart.Get<CascadeConfigModel>().bootstrapConfig.ageCheckConfig.ageGateDisabled = true;

            Assert.Equal("Pass", Request("Swipe", "AgeGatePopup/btnSlider", 150));
            string shown = TesterStart.Shown("ageLabel").GetComponent<UnityEngine.UI.Text>().text;
            // A label other than "0" shows the swipe actually moved the knob.
            Assert.NotEqual("0", shown);
            Assert.Equal("Pass", Request("Tap", "AgeGatePopup/btnAccept"));
            GameHost.RunFrames(() => TesterStart.Shown("AgeGatePopup") == null, TimeSpan.FromSeconds(10));
            Assert.Equal(uint.Parse(shown), TesterStart.Get<PlayerStatsModel>().ageCheck.age);
            // The local model is set on accept; the server's player record updates later, so it is
            // awaited separately.
            GameHost.RunFrames(() => _game.Player.ageCheck != null, TimeSpan.FromSeconds(10));
            Assert.Equal(uint.Parse(shown), _game.Player.ageCheck.age);
        }
    }
}
