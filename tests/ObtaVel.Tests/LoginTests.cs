using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ObtaVel.Tests
{
    public class LoginTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture f;
        public LoginTests(StandInFixture fixture) { f = fixture; }

        /// <summary>Runs code that may show a MessageBox, closing each box it shows.</summary>
        internal static T MesajlariKapat<T>(Func<T> islem)
        {
            using (var zamanlayici = new Timer { Interval = 100 })
            {
                zamanlayici.Tick += (s, e) =>
                {
                    foreach (Form kutu in Application.OpenForms.Cast<Form>().Where(k => k.GetType().Name.Contains("MessageBox")).ToList())
                        kutu.Close();
                };
                zamanlayici.Start();
                return islem();
            }
        }

        [Fact]
        public void Admin_logs_in_to_a_new_company_and_a_wrong_password_does_not()
        {
            string firma = f.Firma("GirisDeneme");
            using (var giris = new fLogin())
            {
                Oturum.Clear();
                AppCtx.Firma = null;
                Assert.False(MesajlariKapat(() => giris.GirisYap(firma, "admin", "yanlis")));
                Assert.Null(AppCtx.Firma);
                Assert.Equal(0, Oturum.KullaniciId);
                Assert.False(MesajlariKapat(() => giris.GirisYap(firma, "admin", "")));

                Assert.True(giris.GirisYap(firma, "admin", "admin"));
                Assert.Equal(firma, AppCtx.Firma);
                Assert.Equal("admin", Oturum.KullaniciAd);
                Assert.NotEqual(0, Oturum.KullaniciId);
            }
        }
    }
}
