using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SoftProtectPro.Additional;
using SoftProtectPro.Special;
using Xunit;

namespace SoftProtectPro.Tests
{
    public class DialogTests
    {
        private static T control<T>(Form form, string name) where T : Control
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// What a click on the button does: its Click handler
        /// </summary>
        private static void click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        private static void clickShowingMessage(Form form, string handler, string messageTitle)
        {
            using (Host.PressWhenShown(messageTitle, "Return"))
            {
                click(form, handler);
            }
        }

        [Fact]
        public void PinCodeAcceptsTheRightPinOnly()
        {
            PinCode pin = new PinCode("1234");
            control<TextBox>(pin, "txtBoxPinCode").Text = "9999";
            clickShowingMessage(pin, "btnAccept_Click", "SoftProtect");
            Assert.False(pin.btnAcceptClicked);
            Assert.Equal(string.Empty, pin.getPin());

            control<TextBox>(pin, "txtBoxPinCode").Text = "1234";
            click(pin, "btnAccept_Click");
            Assert.True(pin.btnAcceptClicked);
            pin.Dispose();
        }

        [Fact]
        public void ChangePinLinkTakesANewPinOnlyWithTheRightOldOneAndNotEmpty()
        {
            PinCode pin = new PinCode("ab12", "Enter restriction password");
            LinkLabel link = control<LinkLabel>(pin, "linkLblChangePIN");
            Assert.Contains(link, control<Panel>(pin, "pnlMain").Controls.Cast<Control>());
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
            Assert.True(control<Panel>(pin, "pnlChangePassword").Enabled);
            Assert.False(control<Panel>(pin, "pnlMain").Enabled);

            control<TextBox>(pin, "txtBoxOldPassword").Text = "zz99";
            control<TextBox>(pin, "txtBoxNewPassword").Text = "cd34";
            clickShowingMessage(pin, "btnAcceptNewPassword_Click", "SoftProtect");
            Assert.Equal("ab12", pin.Password);

            control<TextBox>(pin, "txtBoxOldPassword").Text = "ab12";
            control<TextBox>(pin, "txtBoxNewPassword").Text = string.Empty;
            clickShowingMessage(pin, "btnAcceptNewPassword_Click", "SoftProtect");
            Assert.Equal("ab12", pin.Password);

            control<TextBox>(pin, "txtBoxNewPassword").Text = "cd34";
            click(pin, "btnAcceptNewPassword_Click");
            Assert.Equal("cd34", pin.Password);
            Assert.True(control<Panel>(pin, "pnlMain").Enabled);

            // the restriction password is the new one now
            control<TextBox>(pin, "txtBoxPinCode").Text = "cd34";
            click(pin, "btnAccept_Click");
            Assert.True(pin.btnAcceptClicked);
            pin.Dispose();
        }

        [Fact]
        public void ActionWithFilesReportsTheChoiceAndTheNewName()
        {
            ActionWithFiles replace = new ActionWithFiles("/dest/a.txt", "/src/a.txt");
            Assert.NotNull(replace.Icon);
            click(replace, "btnReplaceOldWithNew_Click");
            Assert.True(replace.ReplaceOldWithNew);
            Assert.Equal("/src/a.txt", replace.OldFile);

            ActionWithFiles renameOld = new ActionWithFiles("/dest/a.txt", "/src/a.txt");
            click(renameOld, "btnRenameOldFile_Click");
            control<TextBox>(renameOld, "txtBoxName").Text = "/dest/a.txt";
            clickShowingMessage(renameOld, "btnAccept_Click", "Notification");
            Assert.Equal("/dest/a.txt", renameOld.OldFile);
            control<TextBox>(renameOld, "txtBoxName").Text = "/dest/b.txt";
            click(renameOld, "btnAccept_Click");
            Assert.True(renameOld.RenameOldFile);
            Assert.False(renameOld.RenameNewFile);
            Assert.Equal("/dest/b.txt", renameOld.OldFile);

            ActionWithFiles renameNew = new ActionWithFiles("/dest/a.txt", "/src/a.txt");
            click(renameNew, "btnRenameNewFile_Click");
            control<TextBox>(renameNew, "txtBoxName").Text = "/src/c.txt";
            click(renameNew, "btnAccept_Click");
            Assert.True(renameNew.RenameNewFile);
            Assert.Equal("/src/c.txt", renameNew.NewFile);
            Assert.Equal("/dest/a.txt", renameNew.OldFile);

            ActionWithFiles cancel = new ActionWithFiles("/dest/a.txt", "/src/a.txt");
            click(cancel, "btnRenameOldFile_Click");
            click(cancel, "btnCancel_Click");
            Assert.False(cancel.ReplaceOldWithNew || cancel.RenameOldFile || cancel.RenameNewFile);
        }

        [Fact]
        public void WaitForOpenCountsTheTimeOnItsOwnStaWindowThread()
        {
            WaitForOpen wait = new WaitForOpen();
            Label time = control<Label>(wait, "lblTime");
            var updates = new System.Collections.Concurrent.ConcurrentQueue<string>();
            time.TextChanged += (sender, e) => updates.Enqueue(Thread.CurrentThread.GetApartmentState() + " invoke required: " + time.InvokeRequired);
            Thread.Sleep(1500);
            wait.Invoke(new MethodInvoker(wait.Close));

            Assert.NotEmpty(updates);
            Assert.All(updates, update => Assert.Equal("STA invoke required: False", update));
        }
    }
}
