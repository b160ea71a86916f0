using System;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WordGraph.Tests
{
    /// <summary>
    /// Reaches the forms' private members as their event handlers would, and writes outlines.
    /// </summary>
    static class Helper
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        /// <summary>Writes the lines, joined by new lines, to a new Shift_JIS file.</summary>
        public static string Outline(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), "wg" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, string.Join("\n", lines), Encoding.GetEncoding("shift_jis"));
            return path;
        }

        /// <summary>Opens frmMain on the outline as a start with that last file does.</summary>
        public static frmMain Open(string path, bool frame = false, bool arrow = true, bool overlap = true, bool gravity = true)
        {
            Properties.Settings s = Properties.Settings.Default;
            s.FilePath = path;
            s.sFrame = frame;
            s.sArrow = arrow;
            s.sOverlap = overlap;
            s.sGravity = gravity;
            s.Width = 700;
            s.Height = 500;
            frmMain f = new frmMain();
            f.Show();
            return f;
        }
    }
}
