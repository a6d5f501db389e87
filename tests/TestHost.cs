using System;
using System.IO;
using com.alraria.unity.anti_addiction;
using Example;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The host's scene with a save file of its own; runs commands as a player types them.</summary>
    public sealed class TestHost
    {
        public readonly string SavePath;
        public readonly StringWriter Output = new StringWriter();
        public readonly Host Host;

        public TestHost(Action<SDKManager> configure = null, string savePath = null)
        {
            SavePath = savePath ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            Host = new Host(SavePath, Output, configure);
        }

        public TestHost Run(params string[] commands)
        {
            foreach (string command in commands) Host.Execute(command);
            return this;
        }

        public bool Live(string name) { return Host.Find(name) != null; }

        public string Text(string name) { return Host.Find(name)?.GetComponent<Text>().text; }

        /// <summary>Reads every dialogue and guide page to its end, then lets the panels settle.</summary>
        public TestHost Advance()
        {
            for (int i = 0; i < 30 && (Live("继续") || Live("继续引导")); i++) Run(Live("继续") ? "click 继续" : "click 继续引导");
            return Run("wait 1");
        }

        /// <summary>Today's review lesson, then after class with its options on screen.</summary>
        public TestHost ToAfterClass()
        {
            return Run("click 复习", "click 确认安排", "wait 3").Advance();
        }
    }
}
