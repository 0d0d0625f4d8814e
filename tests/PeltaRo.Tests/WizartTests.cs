using PeltaRo.UserControls;
using Xunit;

namespace PeltaRo.Tests
{
    public class WizartTests
    {
        [Fact]
        public void StartsOnWelcomePageWithProgramChooserActive()
        {
            using (var s = new Sihirbaz())
            {
                Assert.IsType<DevExpress.XtraWizard.WelcomeWizardPage>(s.Sayfa);
                var uProgram = s.Bul<UProgram>(s.Sayfa);
                Assert.True(uProgram.aktif);
                Assert.True(uProgram.rbTaltetecPos.Checked);
            }
        }

        [Fact]
        public void WithoutConfigFileNextShowsNoDataAndBlocksNext()
        {
            using (var s = new Sihirbaz())
            {
                s.Ileri();
                Assert.Equal("TaltetecPos Datası Yok.....", s.Sayfa.Text);
                Assert.False(Util.baglantiVar);
                Assert.False(s.Sayfa.AllowNext);
            }
        }
    }
}
