using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using MainWindow = global::GarteNia.GarteNia;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarteNia.Tests
{
    public class GarteNiaTests
    {
        static readonly string ConfigPath = Path.Combine(Path.GetTempPath(), "GarteNiaTests" + Guid.NewGuid().ToString("N"));

        static GarteNiaTests()
        {
            // 程序的数据目录（Mono 下为 XDG_CONFIG_HOME）指向临时目录
            Directory.CreateDirectory(ConfigPath);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigPath);
        }

        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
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
    }
}
