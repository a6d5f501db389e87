using System;
using com.alraria.unity.anti_addiction.Core.UI.Scripts;
using UnityEngine;

namespace com.alraria.unity.anti_addiction
{
    /// <summary>
    /// The youth-mode lock: the stored password (empty when youth mode is off), the day's played time with its
    /// countdown, and the night hours. The game sets the public settings and receives the codes through OnMessage.
    /// </summary>
    public class SDKManager : MonoBehaviour
    {
        private static readonly string PASSWORD_KEY = "YouthModelPassword";
        private static readonly string PLAYED_TIME_KEY = "YouthModelPlayedTime";
        private static readonly string PLAYED_DATE_KEY = "YouthModelPlayedDate";

        private static SDKManager Instance;

        /// <summary>Hours a day.</summary>
        public float PlayTime = 1.5f;
        /// <summary>Hours a holiday.</summary>
        public float HolidayPlayTime = 3;
        /// <summary>
        /// Whole hours from 0 to 23. A start later than the end wraps past midnight, as IsNight
        /// shows.
        /// </summary>
        public int NightStartTime = 22;
        public int NightEndTime = 8;
        public string Email = "";
        /// <summary>Receives the number of each Code posted.</summary>
        public Action<int> OnMessage;

        [SerializeField]
        internal YouthModelPages pages;

        private bool running;
        /// <summary>
        /// Played seconds at the last warning. Update warns again once 60 more seconds have passed.
        /// </summary>
        private float lastWarn;

        public static SDKManager GetInstance()
        {
            return Instance;
        }

        private void Awake()
        {
            Instance = this;
        }

        private void Start()
        {
            InitYouthModel();
        }

        private void Update()
        {
            if (!running)
            {
                return;
            }
            // The played time is written every frame but saved to disk only by Warn and
            // StopCountdown.
            float played = PlayedSeconds() + Time.deltaTime;
            SetPlayedSeconds(played);
            // For example, a PlayTime of 1.5 gives a limit of 5400 seconds.
            if (played >= PlayTime * 3600)
            {
                StopCountdown();
                pages.OpenPanelByName("PauseGame");
            }
            else if (played - lastWarn >= 60)
            {
                Warn(played);
            }
        }

        public void PostMessage(Code code)
        {
            OnMessage?.Invoke((int)code);
        }

        public bool VerifyPassword(string password)
        {
            return password == PlayerPrefs.GetString(PASSWORD_KEY);
        }

        /// <summary>
        /// An empty password turns youth mode off.
        /// </summary>
        public void SavePassword(string password)
        {
            bool wasOn = PlayerPrefs.GetString(PASSWORD_KEY) != "";
            PlayerPrefs.SetString(PASSWORD_KEY, password);
            PlayerPrefs.Save();
            // OPEN is posted only when youth mode turns on, and CLOSE only when it turns off.
            // Replacing one password with another posts nothing.
            if (!wasOn && password != "")
            {
                PostMessage(Code.OPEN);
            }
            else if (wasOn && password == "")
            {
                PostMessage(Code.CLOSE);
            }
        }

        public void ClearTimer()
        {
            SetPlayedSeconds(0);
        }

        public void RunCountdown()
        {
            running = true;
            Warn(PlayedSeconds());
        }

        public void StopCountdown()
        {
            running = false;
            PlayerPrefs.Save();
        }

        public void InitYouthModel()
        {
            // Order matters: with no password the intro opens before any lock check, and night is
            // checked before the day's limit.
            if (PlayerPrefs.GetString(PASSWORD_KEY) == "")
            {
                pages.OpenPanelByName("YouthModel");
            }
            else if (IsNight(DateTime.Now.Hour))
            {
                pages.OpenPanelByName("NightModel");
            }
            else if (PlayedSeconds() >= PlayTime * 3600)
            {
                pages.OpenPanelByName("PauseGame");
            }
            else
            {
                pages.CloseAllPanels();
                RunCountdown();
            }
        }

        private bool IsNight(int hour)
        {
            // With 22 and 8, hours 22–23 and 0–7 count as night. When start and end are equal, no
            // hour does.
            if (NightStartTime > NightEndTime)
            {
                return hour >= NightStartTime || hour < NightEndTime;
            }
            return hour >= NightStartTime && hour < NightEndTime;
        }

        private void Warn(float played)
        {
            lastWarn = played;
            // Rounds up, so a started minute counts as whole. With PlayTime 1.5 and 1000 s played,
            // 4400 / 60 = 73.3 becomes 74, shown as "1小时14分钟".
            int minutesLeft = (int)Math.Ceiling((PlayTime * 3600 - played) / 60);
            YouthModelFloat.GetInstance().ShowWarn(minutesLeft / 60 + "小时" + minutesLeft % 60 + "分钟");
            PlayerPrefs.Save();
        }

        /// <summary>
        /// The time played today; a stored time of an earlier date counts as none.
        /// </summary>
        private float PlayedSeconds()
        {
            // Compared as local-date strings, so the day's time restarts at zero after midnight
            // without being cleared.
            if (PlayerPrefs.GetString(PLAYED_DATE_KEY) != DateTime.Now.ToString("yyyy-MM-dd"))
            {
                return 0;
            }
            return PlayerPrefs.GetFloat(PLAYED_TIME_KEY);
        }

        private void SetPlayedSeconds(float seconds)
        {
            PlayerPrefs.SetString(PLAYED_DATE_KEY, DateTime.Now.ToString("yyyy-MM-dd"));
            PlayerPrefs.SetFloat(PLAYED_TIME_KEY, seconds);
        }
    }
}
