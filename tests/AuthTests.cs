/*
 * Tests the trial count kept under the current user's registry key and the activation paths. The
 * first start writes 6 and each later one counts down, a used-up trial refuses to start and opens
 * the activation dialog, and wrong codes are refused without touching the count. Each program's
 * home-page link must reach xdg-open.
 */
using GarmevexCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// TrialOrder runs this collection first, so no count exists yet.
    /// </summary>
    public class TrialStartTests
    {
        [Fact]
        public void FirstStartWritesSixAndEachLaterOneCountsDown()
        {
            Assert.Null(Ui.Times());
            Assert.True(Auth.checkAuth());
            Assert.Equal("6", Ui.Times().ToString());
            Assert.True(Auth.checkAuth());
            Assert.Equal("5", Ui.Times().ToString());
        }
    }

    public class TrialUsedUpTests
    {
        [Fact]
        public void UsedUpTrialStopsAndOpensTheActivationDialog()
        {
            // Starts the program until the stored count reads 0, first writing it if absent.
            while (Ui.Times() == null || Ui.Times().ToString() != "0")
                Assert.True(Auth.checkAuth());
            // Starts true, so the assert below shows that checkAuth returned false.
            bool passed = true;
            Assert.Equal(new[] { "激活本软件" }, Ui.Answer(() => passed = Auth.checkAuth()));
            Assert.False(passed);
            Assert.Equal("0", Ui.Times().ToString());
        }
    }

    public class AuthTests
    {
        [Fact]
        public void ActivationRefusesEmptyShortAndWrongCodes()
        {
            object times = Ui.Times();
            Assert.False(Auth.active("zzz"));
            Assert.False(Auth.active("zzzz"));
            using (AuthDia dialog = new AuthDia())
            {
                dialog.Show();
                // The same dialog takes each code in turn, and each click must show exactly one
                // message box.
                foreach (var (code, message) in new[] { ("", "请输入获取的激活码"), ("zzz", "激活码不可用"), ("zzzz", "激活失败,输入的激活码不正确!") })
                {
                    Ui.Get<System.Windows.Forms.TextBox>(dialog, "tbCode").Text = code;
                    Assert.Equal(new[] { message }, Ui.Click(dialog, "btnActive"));
                }
            }
            // Neither the refused codes nor the dialog may change the stored count.
            Assert.Equal(times, Ui.Times());
        }

        [Fact]
        public void HomePageLinksOpenTheirUrl()
        {
            foreach (var (form, link, url) in new (System.Windows.Forms.Form, string, string)[] {
                (new PDFConverterWin.MainForm(), "ll_pdfcvt", "http://garnoza.example"),
                (new ResizePic.MainForm(), "ll_pdfcvt", "http://utility-suite.example"),
                (new Word2Excel.MainForm(), "llHomePage", "http://vendor.example"),
                (new AuthDia(), "ll_pay", "http://pay.garnoza.example") })
            {
                using (form)
                {
                    Assert.Empty(Ui.ClickLink(form, link));
                    Assert.True(Ui.WasOpened(url), url);
                }
            }
        }
    }
}
