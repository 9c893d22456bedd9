/*
 * Checks login through fLogin.GirisYap on a fresh company: a wrong or an empty password fails with
 * its own message and sets neither the company nor the user, and admin/admin then succeeds and
 * fills AppCtx.Firma and the Oturum user.
 */
using Xunit;
using static ObtaVel.Tests.Yardimci;

namespace ObtaVel.Tests
{
    public class GirisTests : IClassFixture<StandInFixture>
    {
        readonly StandInFixture f;
        public GirisTests(StandInFixture fixture) { f = fixture; }

        [Fact]
        public void Admin_logs_in_to_a_new_company_and_a_wrong_password_does_not()
        {
            string firma = f.Firma("GirisDeneme");
            using (var giris = new fLogin())
            {
                // Session and company are cleared first, so the asserts after the failed attempts
                // show that those attempts set nothing, rather than seeing values left by an
                // earlier test.
                Oturum.Clear();
                AppCtx.Firma = null;
                Assert.Equal(new[] { "Kullanıcı adı veya şifre hatalı." }, Yanitla(() => Assert.False(giris.GirisYap(firma, "admin", "yanlis"))));
                Assert.Null(AppCtx.Firma);
                Assert.Equal(0, Oturum.KullaniciId);
                Assert.Equal(new[] { "Firma, kullanıcı adı ve şifre giriniz." }, Yanitla(() => Assert.False(giris.GirisYap(firma, "admin", ""))));

                Assert.True(giris.GirisYap(firma, "admin", "admin"));
                Assert.Equal(firma, AppCtx.Firma);
                Assert.Equal("admin", Oturum.KullaniciAd);
                Assert.NotEqual(0, Oturum.KullaniciId);
            }
        }
    }
}
