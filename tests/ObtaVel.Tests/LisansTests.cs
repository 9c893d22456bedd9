/*
 * Checks the licence helper Lic. A key that is not a number, or that does not match, is refused
 * with 0. A date range holds only when today lies inside it, both ends included. The expiry dates
 * are today plus ten days or plus ten years. A date comes back unchanged from its digit form. The
 * shown reference equals the CPU character sum times the date factor.
 */
using System;
using Lisans;
using Xunit;

namespace ObtaVel.Tests
{
    public class LisansTests
    {
        private readonly Lic lic = new Lic();

        [Fact]
        public void Non_numeric_key_is_refused()
        {
            Assert.Equal(0, lic.GirilenLisansiKontrolEt("abc-123"));
            Assert.Equal(0, lic.GirilenLisansiKontrolEt(""));
        }

        [Fact]
        public void Date_check_holds_only_inside_the_range()
        {
            DateTime bugun = DateTime.Today;
            Assert.True(lic.TarihKontrol(bugun.AddDays(-1), bugun.AddDays(1)));
            Assert.True(lic.TarihKontrol(bugun, bugun));
            Assert.False(lic.TarihKontrol(bugun.AddDays(1), bugun.AddDays(5)));
            Assert.False(lic.TarihKontrol(bugun.AddDays(-5), bugun.AddDays(-1)));
        }

        [Fact]
        public void Demo_ends_in_ten_days_long_licence_in_ten_years_and_a_date_decodes_to_the_day_encoded()
        {
            Assert.Equal(DateTime.Today.AddDays(10), lic.DemoTarihiOlustur());
            Assert.Equal(DateTime.Today.AddYears(10), lic.OnYillikTarihiOlustur());
            var tarih = new DateTime(2031, 2, 28);
            string kod = lic.TarihSifrele(tarih);
            Assert.Equal("20310228", kod);
            Assert.Equal(tarih, lic.TarihCoz(kod));
        }

        [Fact]
        public void Key_that_does_not_match_the_reference_is_refused()
        {
            long referans = lic.EkrandaGoster();
            Assert.True(referans > 0);
            // Even the displayed reference itself is not a valid key, and neither is the number
            // after it.
            Assert.Equal(0, lic.GirilenLisansiKontrolEt(referans.ToString()));
            Assert.Equal(0, lic.GirilenLisansiKontrolEt((referans + 1).ToString()));
        }

        [Fact]
        public void Reference_is_the_cpu_sum_times_the_date_factor()
        {
            DateTime bugun = DateTime.Today;
            // The date factor is the day plus the month, times the year: day 10 of month 3 gives
            // 13 times the year.
            Assert.Equal((bugun.Day + bugun.Month) * bugun.Year, lic.TarihFonksiyon());
            Assert.Equal(lic.CpuKarakreToplam() * lic.TarihFonksiyon(), lic.EkrandaGoster());
        }
    }
}
