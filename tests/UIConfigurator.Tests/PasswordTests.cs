/*
 * Exercises password storage, login levels, first-run prompting, the Help items and the Exit
 * wiring through Form1's menus and its password dialogs. Dialog answers come from Apply, which
 * fills a dialog and queues a click on its Apply button; Change and Login wrap it for the two
 * password forms. Tests pass these to Ui.WithDialogs in the order the dialogs open, with
 * Ui.Message entries for the message boxes in between. StartWithPasswords gives each test a USER
 * session with both passwords set to Old. Pass and Settings.Default hold state that lasts from one
 * test to the next, so the store tests reset Settings.Default.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UIConfigurator.Misc;
using UIConfigurator.Properties;
using UIConfigurator.View.Tool;
using Xunit;

namespace UIConfigurator.Tests
{
    /// <summary>
    /// Passwords, login levels, first run and the Help and Exit menu items, run through Form1.
    /// </summary>
    public class PasswordTests
    {
        /// <summary>
        /// Old meets all the rules that PasswordRulesAndStore checks: six characters with upper
        /// case, lower case and a digit.
        /// </summary>
        private const string Old = "Abc123";

        private static T Named<T>(Form dialog, string name) where T : Control
        {
            // First throws when no control of that type has this name, so a renamed dialog field
            // fails the test here.
            return Ui.All(dialog).OfType<T>().First(c => c.Name == name);
        }

        private static void Menu(Form1 form, string item)
        {
            Ui.Field<ToolStripMenuItem>(form, item).PerformClick();
        }

        /// <summary>
        /// Clicks Apply after the answer has returned, so that a message box Apply opens is
        /// answered by the next answer.
        /// </summary>
        private static Func<Form, bool> Apply(Action<Form> fill)
        {
            return dialog =>
            {
                // A dialog with no Apply button, such as a message box, gets false back and is
                // left for another answer.
                Button apply = Ui.All(dialog).OfType<Button>().FirstOrDefault(b => b.Text == "Apply");
                if (apply == null)
                {
                    return false;
                }
                fill(dialog);
                // BeginInvoke queues the click on the dialog's thread for after this answer
                // returns. The click can then open a message box without being nested inside this
                // answer.
                dialog.BeginInvoke(new Action(apply.PerformClick));
                return true;
            };
        }

        /// <summary>
        /// Fills the Change Password dialog and clicks Apply; level picks Engineer or Administrator.
        /// </summary>
        private static Func<Form, bool> Change(string level, string oldPw, string newPw, string confirm, string timeout = null)
        {
            return Apply(dialog =>
            {
                // A null level leaves the radio the dialog picked for itself, which is the level
                // currently logged in.
                if (level != null)
                {
                    Named<RadioButton>(dialog, level).Checked = true;
                }
                Named<TextBox>(dialog, "textBox_OldPassword").Text = oldPw;
                Named<TextBox>(dialog, "textBox_NewPassword").Text = newPw;
                Named<TextBox>(dialog, "textBox_ConfirmPassword").Text = confirm;
                if (timeout != null)
                {
                    // The combo's values come from Const.LogoutTimeouts; "5 minutes" maps to
                    // 300000, as ChangePasswordEnablesBothLevelsWithTheRulesAndTimeout asserts.
                    Named<ComboBox>(dialog, "comboBox_LogoutTimeout").SelectedValue = Const.LogoutTimeouts[timeout];
                }
            });
        }

        private static Func<Form, bool> Login(string level, string password)
        {
            return Apply(dialog =>
            {
                Named<RadioButton>(dialog, level).Checked = true;
                Named<TextBox>(dialog, "textBox_Pw").Text = password;
            });
        }

        private static Func<Form, bool> Tick(bool tick, string button)
        {
            // Single requires the dialog to hold exactly one check box.
            return Ui.Click(button, dialog => Ui.All(dialog).OfType<CheckBox>().Single().Checked = tick);
        }

        private static Form1 StartWithPasswords()
        {
            Form1 form = Ui.Start();
            Pass.SaveEngPassword(Old);
            Pass.SaveAdminPassword(Old);
            // Setting the passwords does not change the level, so the logout is what brings the
            // session down to USER.
            Menu(form, "logoutToolStripMenuItem");
            Assert.Equal(Const.PasswordLevel.USER, Pass.PasswordLevel);
            return form;
        }

        [Fact]
        public void FirstRunYesOpensChangePasswordAndTheTickStopsThePrompt()
        {
            Form1 form = null;
            string title = null;
            // The first answer declines to tick "don't ask again" and says Yes. The second records
            // the title of the dialog that opens next and then cancels it.
            Ui.WithDialogs(() => form = Ui.Start(firstRun: true),
                Tick(false, "Yes"), Ui.Click("Cancel", dialog => title = dialog.Text));
            using (form)
            {
                Assert.Equal("Change Password", title);
                Assert.True(Settings.Default.FirstRun);

                // Running the Shown handler again repeats the first-run prompt. No with the tick
                // clears FirstRun and opens no Change Password form.
                Ui.WithDialogs(() => Ui.Call(form, "Form1_Shown"), Tick(true, "No"));
                Assert.False(Settings.Default.FirstRun);
                Assert.Empty(Application.OpenForms.OfType<PwChangeForm>());
            }
        }

        [Fact]
        public void ChangePasswordEnablesBothLevelsWithTheRulesAndTimeout()
        {
            using (Form1 form = Ui.Start())
            {
                string[] seen = new string[2];
                // The first Apply only ticks the enable box, with blank fields, which is refused
                // for length. "abc123" is refused with the same message because it has no upper
                // case letter. The mismatched pair is refused too, and only the fourth attempt is
                // accepted.
                Ui.WithDialogs(() => Menu(form, "changePasswordToolStripMenuItem"),
                    Apply(d => Named<CheckBox>(d, "checkBox_EnablePasswords").Checked = true),
                    Ui.Message(text => seen[0] = text),
                    Change(null, "", "abc123", "abc123"),
                    Ui.Message(text => seen[1] = text),
                    Change(null, "", "Xyz789", "Xyz780"),
                    Ui.Message(text => { }),
                    Change(null, "", Old, Old, "5 minutes"));
                Assert.Contains("at least 6 characters", seen[0]);
                Assert.Contains("at least 6 characters", seen[1]);
                Assert.True(Pass.VerifyEngPassword(Old));
                Assert.True(Pass.VerifyAdminPassword(Old));
                // 300000 ms is the "5 minutes" chosen, and it applies to both levels because no
                // level was picked.
                Assert.Equal(300000, Settings.Default.PwLogoutEng);
                Assert.Equal(300000, Settings.Default.PwLogoutAdmin);
            }
        }

        [Fact]
        public void ChangePasswordChecksTheOldOneAndConfirmation()
        {
            using (Form1 form = StartWithPasswords())
            {
                // The test sets the admin level directly, so the Engineer and Administrator radios
                // can both be chosen.
                Pass.PasswordLevel = Const.PasswordLevel.ADMIN;
                string[] seen = new string[3];
                Ui.WithDialogs(() => Menu(form, "changePasswordToolStripMenuItem"),
                    Change("radioButton_Eng", "Wrong1", "Eng456", "Eng456"),
                    Ui.Message(text => seen[0] = text),
                    Change("radioButton_Eng", Old, "Eng456", "Eng457"),
                    Ui.Message(text => seen[1] = text),
                    Change("radioButton_Eng", Old, Old, Old),
                    Ui.Message(text => seen[2] = text),
                    Change("radioButton_Eng", Old, "Eng456", "Eng456"));
                Assert.Contains("old password is incorrect", seen[0]);
                Assert.Contains("do not match", seen[1]);
                Assert.Contains("must be different", seen[2]);
                Assert.True(Pass.VerifyEngPassword("Eng456"));
                // Changing one level leaves the other level's password untouched.
                Assert.True(Pass.VerifyAdminPassword(Old));

                Ui.WithDialogs(() => Menu(form, "changePasswordToolStripMenuItem"),
                    Change("radioButton_Admin", Old, "Adm789", "Adm789"));
                Assert.True(Pass.VerifyAdminPassword("Adm789"));
                Assert.True(Pass.VerifyEngPassword("Eng456"));
            }
        }

        [Fact]
        public void ChangePasswordAbortsAfterTooManyWrongOldPasswords()
        {
            using (Form1 form = StartWithPasswords())
            {
                Pass.PasswordLevel = Const.PasswordLevel.ENG;
                Settings.Default.PwLogoutEng = 300000;
                object shown = null;
                // The first answer returns true after reading the combo's starting value. This
                // shows that the dialog opens on the stored Engineer timeout, 300000.
                Ui.WithDialogs(() => Menu(form, "changePasswordToolStripMenuItem"),
                    d => { shown = Named<ComboBox>(d, "comboBox_LogoutTimeout").SelectedValue; return true; },
                    Change(null, "Wrong1", "Eng456", "Eng456"), Ui.Message(t => { }),
                    Change(null, "Wrong2", "Eng456", "Eng456"), Ui.Message(t => { }),
                    Change(null, "Wrong3", "Eng456", "Eng456"), Ui.Message(t => { }));
                Assert.Equal(300000, shown);
                // After three wrong old passwords the dialog closes by itself, and the password
                // stays unchanged.
                Assert.Empty(Application.OpenForms.OfType<PwChangeForm>());
                Assert.True(Pass.VerifyEngPassword(Old));
            }
        }

        [Fact]
        public void BlankAdministratorPasswordDisablesAll()
        {
            using (Form1 form = StartWithPasswords())
            {
                Pass.PasswordLevel = Const.PasswordLevel.ADMIN;
                // Ralrevan is set to a value that is not empty, so the test can show that
                // disabling all passwords clears it.
                Settings.Default.Ralrevan = "x:y:1";
                Ui.WithDialogs(() => Menu(form, "changePasswordToolStripMenuItem"),
                    Change("radioButton_Admin", Old, "", ""), Ui.Click("Yes"));
                Assert.False(Pass.IsPasswordSet());
                Assert.Equal(string.Empty, Settings.Default.Ralrevan);
                Assert.Equal(0, Settings.Default.PwLogoutAdmin);

                Menu(form, "logoutToolStripMenuItem");
                // With no passwords set, logging out leaves the session at ADMIN instead of
                // dropping it to USER.
                Assert.Equal(Const.PasswordLevel.ADMIN, Pass.PasswordLevel);
            }
        }

        [Fact]
        public void LoginReachesEngineerAndAdministratorAndWrongPasswordsReprompt()
        {
            using (Form1 form = StartWithPasswords())
            {
                ToolStripMenuItem upgrade = Ui.Field<ToolStripMenuItem>(form, "upgradeToolStripMenuItem");
                Assert.False(upgrade.Enabled);
                string seen = null;
                Ui.WithDialogs(() => Menu(form, "loginToolStripMenuItem"),
                    Login("radioButton_Admin", "Wrong1"), Ui.Message(text => seen = text),
                    Login("radioButton_Eng", Old));
                Assert.Contains("The password is incorrect", seen);
                Assert.Equal(Const.PasswordLevel.ENG, Pass.PasswordLevel);
                // Upgrade is available from ENG upward; the status bar shows the level's name.
                Assert.True(upgrade.Enabled);
                Assert.Equal("ENG", Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelPwLevel").Text);

                Ui.WithDialogs(() => Menu(form, "loginToolStripMenuItem"), Login("radioButton_Admin", Old));
                Assert.Equal(Const.PasswordLevel.ADMIN, Pass.PasswordLevel);

                Menu(form, "logoutToolStripMenuItem");
                Assert.Equal(Const.PasswordLevel.USER, Pass.PasswordLevel);
                Assert.False(upgrade.Enabled);
            }
        }

        [Fact]
        public void LoginAbortsAfterTooManyAttempts()
        {
            using (Form1 form = StartWithPasswords())
            {
                Ui.WithDialogs(() => Menu(form, "loginToolStripMenuItem"),
                    Login("radioButton_Eng", "Wrong1"), Ui.Message(t => { }),
                    Login("radioButton_Eng", "Wrong2"), Ui.Message(t => { }),
                    Login("radioButton_Admin", "Wrong3"), Ui.Message(t => { }));
                Assert.Empty(Application.OpenForms.OfType<PwLoginForm>());
                Assert.Equal(Const.PasswordLevel.USER, Pass.PasswordLevel);
            }
        }

        [Fact]
        public void IdleLogsOutAfterTheChosenTime()
        {
            using (Form1 form = StartWithPasswords())
            {
                Ui.WithDialogs(() => Menu(form, "loginToolStripMenuItem"), Login("radioButton_Eng", Old));
                // A 300 ms timeout is set after login, so the wait below ends quickly.
                Settings.Default.PwLogoutEng = 300;
                // Mono raises Idle on every turn of its loop: those alone must not hold logout off.
                Ui.Pump(() => { Ui.Call(form, "HandleApplicationIdle"); return Pass.PasswordLevel == Const.PasswordLevel.USER; }, 5000);
                // The timer takes the new setting as its interval, and logging out writes "logged
                // out" to the status bar.
                Assert.Equal(300, Ui.Field<Timer>(form, "_logoutTimer").Interval);
                Assert.Equal("logged out", Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelMsg").Text);
            }
        }

        [Fact]
        public void HelpAboutShowsProductAndVersion()
        {
            using (Form1 form = Ui.Start())
            {
                Menu(form, "aboutToolStripMenuItem");
                AboutBox about = Application.OpenForms.OfType<AboutBox>().Single();
                // The version may appear in any control of the box, so all the texts are joined
                // before the search.
                Assert.Contains(Const.AppVersion, string.Join(" ", Ui.All(about).Select(c => c.Text)));
                Ui.All(about).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                // The wait ends once OK has closed the box, so it does not stay open into the next
                // test.
                Ui.Pump(() => !Application.OpenForms.OfType<AboutBox>().Any());
            }
        }

        [Fact]
        public void HelpWebSiteOpensTheBrowserOrSaysWhy()
        {
            // PATH is split on ':', the Unix separator, and the test looks for one of the three
            // opener programs in its folders.
            bool opener = new[] { "xdg-open", "gnome-open", "kfmclient" }.Any(p =>
                Environment.GetEnvironmentVariable("PATH").Split(':').Any(d => System.IO.File.Exists(Path.Combine(d, p))));
            using (Form1 form = Ui.Start())
            {
                if (opener)
                {
                    Menu(form, "ralreVanWebSiteToolStripMenuItem");
                    // With an opener present, the menu item must open no modal form such as an
                    // error box.
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
                    return;
                }
                string seen = null;
                Ui.WithDialogs(() => Menu(form, "ralreVanWebSiteToolStripMenuItem"), Ui.Message(text => seen = text));
                Assert.Contains("Web Site Error", seen);
            }
        }

        [Fact]
        public void FileExitIsWiredToItsHandler()
        {
            using (Form1 form = Ui.Start())
            {
                ToolStripMenuItem exit = Ui.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem");
                // The Exit handler is found through the item's EventHandlerList instead of by
                // clicking, and Click is found by its static key field.
                var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component)
                    .GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(exit);
                // The key is the single static field whose name holds "Click" but not "Double";
                // Single throws if the number of such fields is other than one.
                object key = typeof(ToolStripItem).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                    .Single(f => f.Name.IndexOf("Click", StringComparison.OrdinalIgnoreCase) >= 0 && f.Name.IndexOf("Double", StringComparison.OrdinalIgnoreCase) < 0).GetValue(null);
                Assert.Equal("exitToolStripMenuItem_Click", events[key].GetInvocationList().Single().Method.Name);
            }
        }

        [Fact]
        public void PasswordRulesAndStore()
        {
            // The reset starts the test from default settings, since Pass stores everything in
            // Settings.Default.
            Settings.Default.Reset();
            // The cases each break one rule: five characters, no upper case, no lower case, and no
            // digit.
            Assert.True(Pass.ValidatePassword("Abc123"));
            Assert.False(Pass.ValidatePassword("Ab123"));
            Assert.False(Pass.ValidatePassword("abc123"));
            Assert.False(Pass.ValidatePassword("ABC123"));
            Assert.False(Pass.ValidatePassword("Abcdef"));

            Pass.SaveEngPassword("Eng456");
            Assert.True(Pass.IsPasswordSet() && Pass.IsEngPasswordSet() && !Pass.IsAdminPasswordSet());
            // The password text appears in neither stored field, and checking it is
            // case-sensitive.
            Assert.DoesNotContain("Eng456", Settings.Default.Eng1 + Settings.Default.Eng2);
            Assert.True(Pass.VerifyEngPassword("Eng456"));
            Assert.False(Pass.VerifyEngPassword("eng456"));
            Assert.False(Pass.VerifyAdminPassword("Eng456"));
            string salt = Settings.Default.Eng1;
            Pass.SaveEngPassword("Eng456");
            // Saving the same password again changes Eng1, so the stored form differs on every
            // save.
            Assert.NotEqual(salt, Settings.Default.Eng1);

            Pass.SaveEngPassword(string.Empty);
            Assert.False(Pass.IsPasswordSet());
            Assert.False(Pass.VerifyEngPassword(string.Empty));
            // An empty password turns the Engineer level off, and it is never accepted as a
            // password either.
            Assert.False(Pass.RegisterVerifyRalrevanPassword(string.Empty));
        }

        [Fact]
        public void LogoutTimeoutFollowsTheLevel()
        {
            Settings.Default.Reset();
            Pass.SetLogoutTimeout(60000, Const.PasswordLevel.ENG);
            Pass.SetLogoutTimeout(900000, Const.PasswordLevel.ADMIN);
            Pass.PasswordLevel = Const.PasswordLevel.ENG;
            // No password is set yet, so no logout timeout applies even at ENG.
            Assert.False(Pass.IsLogoutTimeoutActive());
            Pass.SaveAdminPassword(Old);
            Assert.True(Pass.IsLogoutTimeoutActive());
            // ENG uses the Engineer timeout of 60000; RALREVAN shares the Administrator timeout of
            // 900000.
            Assert.Equal(60000, Pass.GetLogoutTimeout());
            Pass.PasswordLevel = Const.PasswordLevel.RALREVAN;
            Assert.Equal(900000, Pass.GetLogoutTimeout());
            Pass.PasswordLevel = Const.PasswordLevel.USER;
            Assert.False(Pass.IsLogoutTimeoutActive());
            // The settings are reset again so the timeouts and the admin password set here do not
            // reach later tests.
            Settings.Default.Reset();
        }
    }
}
