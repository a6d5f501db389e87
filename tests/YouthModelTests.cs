using com.alraria.unity.anti_addiction;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class YouthModelTests
    {
        // Night hours that never include the present, for the tests that reinitialise youth mode after a password.
        private static void Daytime(SDKManager sdk)
        {
            sdk.NightStartTime = 0;
            sdk.NightEndTime = 0;
        }

        private static TestHost WithPassword(string password, System.Action<SDKManager> configure = null)
        {
            // The first click leaves the intro page. The entry is then typed and confirmed twice.
            return new TestHost(configure).Run("click YouthModelDefaultBtn", "type YouthModelInput " + password,
                "click YouthModelDefaultBtn", "type YouthModelInput " + password, "click YouthModelDefaultBtn");
        }

        [Fact]
        public void PagesShowTheSettingsAndBackReinitialises()
        {
            TestHost h = new TestHost(sdk => { sdk.PlayTime = 2; sdk.HolidayPlayTime = 4; sdk.NightStartTime = 21; sdk.NightEndTime = 7; sdk.Email = "help@game.test"; });
            Assert.Contains("时间锁为2小时", h.Text("YouthModelContent"));
            Assert.Contains("每日晚21时至次日早7时", h.Text("YouthModelContent"));
            // Night hours are cleared before the password, so the mode is not night-locked when it
            // reinitialises.
            h.Host.Sdk.NightStartTime = h.Host.Sdk.NightEndTime = 0;
            h.Run("click YouthModelDefaultBtn", "type YouthModelInput 1", "click YouthModelDefaultBtn", "type YouthModelInput 1", "click YouthModelDefaultBtn");
            // The page wording changes once the mode is on.
            Assert.Contains("时间锁为2个小时", h.Text("YouthModelContent"));
            h.Run("click YouthModelChangeBtn", "click YouthModelForgotBtn");
            Assert.Contains("help@game.test", h.Text("YouthModelContent"));
            // Three steps back lead from the forgot page out of the open page.
            h.Run("click YouthModelBackBtn", "click YouthModelBackBtn", "click YouthModelBackBtn");
            Assert.False(h.Live("YouthModelOpen"));
        }

        [Fact]
        public void TheIntroPageClosesWithYouthModeOff()
        {
            TestHost h = new TestHost().Run("click YouthModelCloseBtn");
            Assert.False(h.Live("YouthModel"));
            Assert.True(h.Host.Sdk.VerifyPassword(""));
        }

        [Fact]
        public void SettingAPasswordNeedsTheSameEntryTwice()
        {
            TestHost h = new TestHost().Run("click YouthModelDefaultBtn", "click YouthModelDefaultBtn");
            Assert.Equal(("设置密码", "密码不能为空"), (h.Text("YouthModelTitle"), h.Text("Toast")));
            h.Run("type YouthModelInput 1234", "click YouthModelDefaultBtn");
            Assert.Equal("确认密码", h.Text("YouthModelTitle"));
            h.Run("type YouthModelInput 9999", "click YouthModelDefaultBtn");
            Assert.Equal("与第一次输入密码不一致", h.Text("Toast"));
            Assert.False(h.Host.Sdk.VerifyPassword("1234"));
            h.Run("type YouthModelInput 1234", "click YouthModelDefaultBtn");
            Assert.True(h.Live("YouthModelOpen"));
            Assert.True(h.Host.Sdk.VerifyPassword("1234"));
            Assert.Contains("message: 1002", h.Output.ToString());
            // The toast is gone within 2 s.
            h.Run("wait 2");
            Assert.False(h.Live("Toast"));
        }

        [Fact]
        public void ChangingThePasswordVerifiesTheOldOneAndStepsBack()
        {
            TestHost h = WithPassword("1111").Run("click YouthModelChangeBtn", "type YouthModelInput 2222", "click YouthModelDefaultBtn");
            Assert.Equal("密码输入错误，请重试", h.Text("Toast"));
            // The old password passes, then an empty new one is refused.
            h.Run("type YouthModelInput 1111", "click YouthModelDefaultBtn", "click YouthModelDefaultBtn");
            Assert.Equal("密码不能为空", h.Text("Toast"));
            h.Run("type YouthModelInput 3333", "click YouthModelDefaultBtn");
            Assert.Equal("再次输入新密码", h.Text("YouthModelTitle"));
            // Two steps back from the repeat page return to the old-password step.
            h.Run("click YouthModelBackBtn", "click YouthModelBackBtn");
            Assert.Equal("修改密码", h.Text("YouthModelTitle"));
            h.Run("type YouthModelInput 1111", "click YouthModelDefaultBtn", "type YouthModelInput 3333", "click YouthModelDefaultBtn",
                "type YouthModelInput 3333", "click YouthModelDefaultBtn");
            Assert.True(h.Live("YouthModelOpen"));
            Assert.True(h.Host.Sdk.VerifyPassword("3333"));
        }

        [Fact]
        public void ClosingYouthModeNeedsThePassword()
        {
            TestHost h = WithPassword("1234").Run("click YouthModelCloseModeBtn", "type YouthModelInput 0000", "click YouthModelDefaultBtn");
            Assert.True(h.Live("YouthModelClose"));
            h.Run("type YouthModelInput 1234", "click YouthModelDefaultBtn");
            Assert.False(h.Live("YouthModelClose"));
            Assert.True(h.Host.Sdk.VerifyPassword(""));
            Assert.Contains("message: 1001", h.Output.ToString());
        }

        [Fact]
        public void TheDayEndsAtPlayTimeUntilThePasswordIsGiven()
        {
            // PlayTime is in hours, so 1/60 is one minute: nothing shows at 59 s, and the tip
            // shows by 61 s.
            System.Action<SDKManager> oneMinute = sdk => { Daytime(sdk); sdk.PlayTime = 1 / 60f; };
            TestHost h = WithPassword("1234", oneMinute);
            h.Run("wait 59");
            Assert.False(h.Live("PauseGame"));
            h.Run("wait 2");
            Assert.Contains("今日你已累计使用", h.Text("YouthModelTip"));
            // A wrong password keeps the game paused.
            h.Run("type YouthModelInput 0000", "click YouthModelDefaultBtn");
            Assert.True(h.Live("PauseGame"));
            h.Run("type YouthModelInput 1234", "click YouthModelDefaultBtn");
            Assert.False(h.Live("PauseGame"));
            // After the correct password, another minute ends the day again. Closing the tip exits
            // the game.
            h.Run("wait 61", "click YouthModelCloseBtn");
            Assert.True(h.Host.Exited);
            // The used time is kept in the save, so a new run starts paused.
            Assert.True(new TestHost(oneMinute, h.SavePath).Live("PauseGame"));
        }

        [Fact]
        public void TheFloatShowsTheTimeLeftAndHides()
        {
            TestHost h = WithPassword("1234", sdk => { Daytime(sdk); sdk.PlayTime = 1; });
            Animator panel = h.Host.Find("TimeOverPanel").GetComponent<Animator>();
            // One hour of PlayTime reads as 1小时0分钟.
            Assert.Equal("今日剩余游戏时长：<color=#23c268>1小时0分钟</color>", h.Text("Text"));
            Assert.Equal("Show", panel.state);
            h.Run("wait 3.1");
            Assert.Equal("Hide", panel.state);
            // 3.1 + 57.5 = 60.6 s, just past one minute, so 59 minutes are left and the float is
            // shown again.
            h.Run("wait 57.5");
            Assert.Contains("0小时59分钟", h.Text("Text"));
            Assert.Equal("Show", panel.state);
        }

        [Fact]
        public void TheNightLockHoldsAtStartWithAStoredPassword()
        {
            TestHost day = WithPassword("1234", Daytime);
            // Hours 0 to 24 cover the whole day. The password stored by the daytime host still
            // applies.
            TestHost night = new TestHost(sdk => { sdk.NightStartTime = 0; sdk.NightEndTime = 24; }, day.SavePath);
            Assert.Contains("晚上0时至次日早24时", night.Text("YouthModelContent"));
            night.Run("click YouthModelDefaultBtn");
            Assert.True(night.Host.Exited);
            // With daytime hours the same save starts without the night lock.
            Assert.False(new TestHost(Daytime, day.SavePath).Live("NightModel"));
        }
    }
}
