using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ObtaVel.Tests
{
    /// <summary>What the tests share: the windows' private fields and handlers, and answering the windows a step opens.</summary>
    static class Yardimci
    {
        const BindingFlags Her = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Alan<T>(object nesne, string ad) => (T)nesne.GetType().GetField(ad, Her).GetValue(nesne);

        public static void Alan(object nesne, string ad, object deger) => nesne.GetType().GetField(ad, Her).SetValue(nesne, deger);

        /// <summary>Calls the method of that name that takes as many arguments.</summary>
        public static void Cagir(object nesne, string ad, params object[] args) =>
            nesne.GetType().GetMethods(Her).Single(m => m.Name == ad && m.GetParameters().Length == args.Length).Invoke(nesne, args);

        public static void Tikla(object form, string dugme) => Alan<Button>(form, dugme).PerformClick();

        /// <summary>
        /// Runs islem while a timer answers what it opens, as a person would: each message box is noted (its
        /// text) and answered OK, or Yes to a question (No when the question holds hayir); each other newly
        /// shown window gets the next action of ekranlar and is closed after it if still open. Returns the
        /// message boxes' texts.
        /// </summary>
        public static List<string> Yanitla(Action islem, string hayir = null, params Action<Form>[] ekranlar)
        {
            var mesajlar = new List<string>();
            var gorulen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int sira = 0;
            Exception hata = null;
            using (var zamanlayici = new Timer { Interval = 50 })
            {
                zamanlayici.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Visible || !gorulen.Add(f)) continue;
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            string metin = Alan<string>(f, "msgbox_text");
                            mesajlar.Add(metin);
                            f.DialogResult = Alan<MessageBoxButtons>(f, "msgbox_buttons") == MessageBoxButtons.OK ? DialogResult.OK
                                : hayir != null && metin.Contains(hayir) ? DialogResult.No : DialogResult.Yes;
                        }
                        else if (sira < ekranlar.Length)
                        {
                            // Run from the message loop, not inside Tick: Mono does not raise a timer's Tick
                            // again while its handler runs, and the action may open further windows.
                            var ekran = ekranlar[sira++];
                            f.BeginInvoke(new Action(() =>
                            {
                                try { ekran(f); }
                                catch (Exception ex) { hata = hata ?? ex; }
                                if (!f.IsDisposed && f.Visible) f.Close();
                            }));
                        }
                    }
                };
                zamanlayici.Start();
                islem();
            }
            if (hata != null) throw new Exception("In a window the step opened: " + hata.Message, hata);
            return mesajlar;
        }
    }
}
