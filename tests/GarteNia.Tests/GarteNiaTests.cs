using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarteNia.Properties;
using Xunit;
using MainWindow = global::GarteNia.GarteNia;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarteNia.Tests
{
    public class GarteNiaTests
    {
        static readonly string ConfigPath = Path.Combine(Path.GetTempPath(), "GarteNiaTests" + Guid.NewGuid().ToString("N"));

        static readonly string ProgramVersion = typeof(MainWindow).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;

        static GarteNiaTests()
        {
            // 程序的数据目录（Mono 下为 XDG_CONFIG_HOME）指向临时目录
            Directory.CreateDirectory(ConfigPath);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigPath);
        }

        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static IEnumerable<T> Find<T>(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                {
                    yield return (T)(object)control;
                }
                foreach (T child in Find<T>(control))
                {
                    yield return child;
                }
            }
        }

        static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        [Fact]
        public void WelcomeArrowsStepPicturesAndDots()
        {
            using (FrmWelcome welcome = new FrmWelcome())
            {
                welcome.Show();
                Image[] images = Field<Image[]>(welcome, "images");
                List<Label> dots = Field<List<Label>>(welcome, "lab");
                Label panelUp = Field<Label>(welcome, "panelUp");
                Action<int> shows = index =>
                {
                    Assert.Same(images[index], panelUp.BackgroundImage);
                    for (int i = 0; i < dots.Count; i++)
                    {
                        Assert.Equal(i == index, dots[i].BackColor == Color.White);
                    }
                };
                foreach (int index in new[] { 1, 2, 0 })
                {
                    Call(welcome, "btn_Right_Click", null, EventArgs.Empty);
                    shows(index);
                }
                Call(welcome, "btn_left_Click", null, EventArgs.Empty);
                shows(2);
            }
        }

        [Fact]
        public void StartButtonEndsFirstRunAndOpensMainWindow()
        {
            File.WriteAllText(Path.Combine(ConfigPath, "First.configx"), "f");
            using (FrmWelcome welcome = new FrmWelcome())
            {
                welcome.Show();
                Call(welcome, "btn_start_Click", null, EventArgs.Empty);
                Assert.Equal("o", File.ReadAllText(Path.Combine(ConfigPath, "First.configx")));
                Assert.False(welcome.Visible);
                MainWindow main = Application.OpenForms.OfType<MainWindow>().Single();
                Assert.True(main.Visible);
                main.Close();
            }
        }
    
        [Fact]
        public void SendCopiesOnlyCheckedVideosToScreenFolder()
        {
            string screen = Path.Combine(ConfigPath, "screen");
            Settings.Default["ScreenVideoPath"] = screen;
            string first = Path.Combine(ConfigPath, "first.mp4");
            string second = Path.Combine(ConfigPath, "second.mp4");
            byte[] data = new byte[3 * 1024 * 1024 + 5];
            new Random(1).NextBytes(data);
            File.WriteAllBytes(first, data);
            File.WriteAllBytes(second, new byte[10]);
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                Call(main, "AddVideos", (object)new[] { first, second });
                SelectVideoItem[] items = Find<SelectVideoItem>(main).ToArray();
                Assert.Equal(2, items.Length);
                Call(items[1].pic, "OnClick", EventArgs.Empty);
                Assert.NotEqual(items[0].labBtn_Select.BackColor, items[1].labBtn_Select.BackColor);

                Label btn_send = Field<Label>(main, "btn_send");
                Call(main, "btn_send_Click", null, EventArgs.Empty);
                WaitFor(() => btn_send.Enabled);
                Assert.Equal(new[] { Path.Combine(screen, "first.mp4") }, Directory.GetFiles(screen));
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(screen, "first.mp4")));
                VideoItem sent = Find<VideoItem>(main).Single();
                Assert.Equal(sent.pro.Maximum, sent.pro.Value);
                main.Close();
            }
        }
    
        [Fact]
        public void NewerVersionIsDownloadedAndShownSameVersionIsNot()
        {
            string installer = Path.Combine(ConfigPath, "GarteNiaSetup.exe");
            File.WriteAllText(installer, "setup");
            string answer = Path.Combine(ConfigPath, "version.txt");
            Settings.Default["UpdateUrl"] = new Uri(answer).AbsoluteUri;
            string downloaded = Path.Combine(ConfigPath, "GarteNiaUpdate", "GarteNiaSetup.exe");
            try
            {
                File.WriteAllText(answer, ProgramVersion + "\n" + new Uri(installer).AbsoluteUri + "\n");
                using (MainWindow main = new MainWindow())
                {
                    main.Show();
                    DateTime end = DateTime.Now.AddSeconds(3);
                    WaitFor(() => DateTime.Now >= end);
                    Assert.False(File.Exists(downloaded));
                    Assert.Empty(Application.OpenForms.OfType<Update>());
                    main.Close();
                }

                File.WriteAllText(answer, "99.0.1\n" + new Uri(installer).AbsoluteUri + "\n");
                using (MainWindow main = new MainWindow())
                {
                    main.Show();
                    WaitFor(() => Application.OpenForms.OfType<Update>().Any());
                    Assert.Equal("setup", File.ReadAllText(downloaded));
                    Update update = Application.OpenForms.OfType<Update>().Single();
                    Assert.Contains(Find<Label>(update), label => label.Text == "版本号：99.0.1");
                    main.Close();
                }
            }
            finally
            {
                File.Delete(answer);
            }
        }
    
        [Fact]
        public void ClosingMainWindowAppendsOneStatisticsLine()
        {
            string file = Path.Combine(ConfigPath, "Statistics.csv");
            int before = File.Exists(file) ? File.ReadAllLines(file).Length : 0;
            using (MainWindow main = new MainWindow())
            {
                main.Show();
                main.Close();
            }
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(before + 1, lines.Length);
            string[] fields = lines.Last().Split(',');
            Assert.Equal(4, fields.Length);
            Assert.Equal(ProgramVersion, fields[1]);
            Assert.True(DateTime.Parse(fields[3]) >= DateTime.Parse(fields[2]));
        }
    }
}
