using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// SntlFile keeps its paths in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calvelin.Tests
{
    static class Helpers
    {
        /// <summary>The stand-in card as .ci/run mounts it (stubs/sdcard).</summary>
        public const string Card = "/E:";
        public const string ScannerDir = Card + "/BCDx36HP";

        /// <summary>The folders SntlFile.CreateHomePatrolDir makes under the scanner's folder.</summary>
        public static readonly string[] ScannerFolders = new[] { "HPDB", "alert", "audio/inner_rec", "audio/user_rec", "favorites_lists", "firmware", "discovery", "activity_log" };

        /// <summary>Empties the card and points SntlFile at it.</summary>
        public static void EmptyCard()
        {
            if (Directory.Exists(ScannerDir)) Directory.Delete(ScannerDir, true);
            SntlFile.ChangeTargetRootDirName(Card);
        }

        /// <summary>A new empty folder under the system's temporary folder, with no '.' or '_' in its path.</summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        /// <summary>
        /// Runs the action on this thread and closes each message box it shows from a timer;
        /// returns the texts of the boxes (Mono's message box keeps its text in msgbox_text).
        /// After 20 seconds it closes every open form, so that a dialog that never ends fails the test.
        /// </summary>
        public static List<string> MessageBoxesOf(Action action)
        {
            var texts = new List<string>();
            DateTime deadline = DateTime.Now.AddSeconds(20);
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    if (DateTime.Now > deadline)
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                            form.Close();
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
