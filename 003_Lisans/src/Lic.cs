/*
 * Builds a number tied to this machine's processor ID and today's date, and accepts a typed key
 * only if it equals that number times one of two fixed multipliers. Both the shown value and the
 * check recompute it from the current day, so a key matches only on the same machine and day.
 * Helpers make expiry dates, store them as yyyyMMdd text and test a date range.
 */
using Microsoft.Win32;
using System;
using System.Management;

namespace Lisans
{
    public class Lic
    {
        // Çarpanlar
        private const long MULT_DEMO = 3;  // 10 günlük demo
        private const long MULT_10YR = 13;  // 10 yıllık lisans
        // CPU'dan Seri No alma
        public string CpuNo()
        {
            string cpuInfo = "";
            ManagementObjectSearcher mos = new ManagementObjectSearcher("Select * From WIN32_Processor");
            foreach (ManagementObject mo in mos.Get())
            {
                // With several processors only the last ID is kept; none leaves an empty string.
                cpuInfo = mo["ProcessorId"].ToString();
            }
            return cpuInfo;
        }

        // CPU Sayı Karaktersel Toplamı
        public int CpuKarakreToplam()
        {
            int toplam = 0;
            string cpuInt = CpuNo();
            for (int i = 0; i < cpuInt.Length; i++)
            {
                char cpuKarakter = cpuInt[i];
                // Adds UTF-16 code values, so "AB" gives 65+66=131.
                toplam += cpuKarakter;
            }
            return toplam;
        }

        public long TarihFonksiyon()
        {
            DateTime today = DateTime.Today;
            // Day and month are summed, so swapping their values in one year gives the same
            // result.
            return (today.Day + today.Month) * today.Year;
        }

        public long EkrandaGoster()
        {
            return CpuKarakreToplam() * TarihFonksiyon();
        }

        // GirilenLisansiKontrolEt: 0 = Geçersiz, 1 = DemoLisans, 2 = OnYillikLisans
        public int GirilenLisansiKontrolEt(string girilenLisans)
        {
            if (!long.TryParse(girilenLisans, out long key))
                return 0;

            long temel = CpuKarakreToplam() * TarihFonksiyon();
            // If temel is 0, key 0 matches both and demo wins because it is checked first.
            bool isDemo = key == temel * MULT_DEMO;
            bool is10yr = key == temel * MULT_10YR;

            if (isDemo) return 1;
            if (is10yr) return 2;
            return 0;
        }

        // Demo: 10 gün
        public DateTime DemoTarihiOlustur() => DateTime.Today.AddDays(10);

        // 10 yıllık: 10 yıl
        public DateTime OnYillikTarihiOlustur() => DateTime.Today.AddYears(10);

        public string TarihSifrele(DateTime tarih) => tarih.ToString("yyyyMMdd");
        /// <summary>
        /// Throws FormatException on text not in exactly this form.
        /// </summary>
        public DateTime TarihCoz(string s) => DateTime.ParseExact(s, "yyyyMMdd", null);

        /// <summary>
        /// Both ends are inclusive, and only the date parts are compared.
        /// </summary>
        public bool TarihKontrol(DateTime baslangic, DateTime bitis) =>
            baslangic.Date <= DateTime.Today && DateTime.Today <= bitis.Date;
    }
}
