/*
 * Shows a fixed, read-only setup and usage guide in a window and opens any web link the reader
 * clicks in it. The constructor runs InitializeComponent, which builds a rich text box that fills
 * the form and hooks the form's Load event and the box's LinkClicked event. When the form first
 * loads, the Load handler fills the box with the guide and moves the view back to the top. When a
 * link is clicked, its text is passed to the operating system through Process.Start. No data is
 * read or written; the only state is the text box and the designer container released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Help dialog with a single text control and no other inputs; callers only need to construct
    /// it and show it, and everything else happens inside its own event handlers.
    /// </summary>
    public class fKurulumYardimi : Form
    {
        /// <summary>
        /// Designer container for components that need disposal alongside the form; Dispose
        /// releases it only when it is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The one visible control, docked to fill the whole client area, so resizing the form
        /// resizes the reading area; its text stays empty until the Load handler runs.
        /// </summary>
        private RichTextBox rtbYardim;

        /// <summary>
        /// InitializeComponent must run first, because rtbYardim is null until it is created there
        /// and both event handlers are only attached by that call.
        /// </summary>
        public fKurulumYardimi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, when the form is about to be shown for the first time, after rtbYardim
        /// exists; it replaces the empty text set by InitializeComponent, so the guide is only
        /// built when the dialog is actually opened.
        /// </summary>
        private void fKurulumYardimi_Load(object sender, EventArgs e)
        {
            // A verbatim string, so backslashes in paths such as the UNC share examples and the
            // server instance name stay literal, and each source line break becomes a line break
            // in the shown text. Because the box keeps the default URL detection, the web
            // addresses in the guide are drawn as links and raise LinkClicked when clicked. The
            // box is read-only, so the reader can select and copy from this text but cannot change
            // it.
            rtbYardim.Text = @"FİNAXMATİK - KURULUM VE KULLANIM REHBERİ
========================================

Bu rehber FinaxMatik 1.0.4 kurulum, güncelleme, yedekleme ve geri yükleme testlerine göre güncellenmiştir.
Kurulum türünü belirleyin: Tek Kullanıcı veya Çok Kullanıcı.

1. TEK KULLANICILI KURULUM
--------------------------

Tek kullanıcı: FinaxMatik ve firma verileri yalnızca bu bilgisayarda kullanılır.
1- İlk kurulumda setup.exe dosyasını çalıştırın; kurulum paketinin yanında gelen dosyaları ayırmayın.
2- Kurulum tamamlanınca FinaxMatik'i açın.
3- Tek Kullanıcı seçeneğini belirleyin.
4- Yeni Firma üzerinden firma oluşturun; firmayı seçip giriş yapın.
5- İlk giriş için veritabanında tanımlı kullanıcıyı kullanın. Yeni varsayılan firma veritabanında admin/admin bulunuyorsa girişten hemen sonra şifreyi değiştirin.

VERİTABANI GEREKSİNİMİ
Tek kullanıcı modunda SQL Server LocalDB kullanılır. Kurulum paketindeki önkoşul yükleyici gerekli bileşenleri kurabilir; kurulum başarısızsa LocalDB'nin yüklü olduğunu kontrol edin.
Microsoft LocalDB bilgileri:
https://learn.microsoft.com/sql/database-engine/configure-windows/sql-server-express-localdb

ÖNEMLİ
- Tekli modda ana bilgisayar/ortak klasör paylaşımı ve Windows ağ paylaşım hesabı gerekmez.
- Windows oturumunuz şifresiz olabilir; tek kullanıcı kullanımı için Windows oturumuna parola koymanız gerekmez.
- Firma verileri bu bilgisayardadır. Veritabanını veya firma klasörlerini elle silmeyin.
- Bilgisayar değişimi ve güncellemeden önce yedek alın.

========================================

2. ÇOK KULLANICILI KURULUM
--------------------------

Bir ana bilgisayarda SQL Server Express ve ortak dosya klasörü bulunur.
İstemci bilgisayarlara FinaxMatik kurulur; ayrıca SQL Server Express kurulması gerekmez.
Ana bilgisayarın açık ve yerel ağ üzerinden erişilebilir olması gerekir.

A. ANA BİLGİSAYARDA SQL SERVER EXPRESS
1- Resmî Microsoft sitesinden SQL Server Express'i indirin:
https://www.microsoft.com/sql-server/sql-server-downloads
2- Database Engine Services ve SQLEXPRESS adlı örneği kurun.
3- SQL Server ve Windows kimlik doğrulaması (Mixed Mode) etkin olsun.
4- Güçlü yönetici parolası oluşturun; SQL Server yöneticisi olarak yetkili Windows hesabını ekleyin.
5- SQL Server Configuration Manager > SQL Server Network Configuration > Protocols for SQLEXPRESS içinde TCP/IP'yi etkinleştirin.
6- IP Addresses > IPAll içinde TCP Dynamic Ports değerini boş bırakıp TCP Port değerini 1433 olarak ayarlayabilirsiniz. Başka port kullanıyorsanız tüm bağlantılarda o portu kullanın.
7- Port değişikliğinden sonra SQL Server (SQLEXPRESS) hizmetini yeniden başlatın.
8- Windows Güvenlik Duvarı'nda yalnızca güvenilir yerel ağdaki istemciler için kullanılan SQL TCP portuna izin verin. Genel ağa/internete açmayın; modemde port yönlendirmesi yapmayın.
9- Ana bilgisayarın IP adresinin değişmemesi için modemden DHCP rezervasyonu yapılması önerilir.

SQL Server Configuration Manager, SQL Server 2022 için Çalıştır penceresinden SQLServerManager16.msc komutuyla açılabilir.

B. SQL SERVER KULLANICISI VE FİRMA YETKİLERİ
1- SSMS (SQL Server Management Studio) kurun:
https://learn.microsoft.com/sql/ssms/download-sql-server-management-studio-ssms
2- Yetkili Windows hesabıyla .\SQLEXPRESS sunucusuna bağlanın.
3- FinaxMatik için finaxmatik adlı ayrı bir SQL giriş hesabı oluşturun; güçlü, benzersiz parola belirleyin.
4- Var olan firma veritabanlarında gerekli okuma/yazma izinlerini tanımlayın. Yedekleme için gerekli izinleri yalnızca yedek alacak hesaplara verin.
5- Normal kullanım hesabına gereksiz sysadmin yetkisi vermeyin. Yeni firma oluşturma ve şablondan geri yükleme işlemleri ek SQL yetkileri gerektirebilir.
6- Yeni firma oluşturma yönteminde şablon yedek kullanılıyorsa C:\SQLYedek\FinaxMatik_Sablon.bak dosyasının varlığını ve SQL Server hizmetinin okuma iznini kontrol edin.

C. ANA BİLGİSAYARDA FİNAXMATİK
1- FinaxMatik'i kurun ve ilk açılış/kullanım türü ekranında Çok Kullanıcı > Bu bilgisayar ana bilgisayar seçin.
2- Uygulamanın sunduğu Yeni Veritabanı Oluştur / Mevcut Veritabanını Kullan seçeneklerinden durumunuza uygun olanı seçin. Mevcut firma varsa yeni veritabanı oluşturup onun üzerine geçmeyin.
3- Sunucu: .\SQLEXPRESS (ana bilgisayarın kendisinde) veya doğrulanmış sunucu adresi.
4- Veritabanı: mevcut, erişim izni bulunan firma veritabanının adı (ör. OrnekFirma); kullanıcı: finaxmatik; parola: SQL hesabının parolası.
5- Bağlantıyı Test Et seçeneğini kullanın; başarılıysa kaydedin. Gerekirse uygulamayı yeniden başlatın.
6- Ana bilgisayar seçildiğinde program C:\FinaxMatikDosyalar klasörünü ve FinaxMatikDosyalar ağ paylaşımını oluşturmayı/denetlemeyi dener. İlk oluşturma için yönetici izni gerekebilir.
7- Ortak Dosya Klasörü alanında \\ANA-BILGISAYAR\FinaxMatikDosyalar türünde ağ yolu olmalıdır. İzin ve erişimi doğrulayın.

D. ORTAK DOSYA KLASÖRÜ (LOGO VE EVRAKLAR)
- SQL Server, firma kayıtlarını; ortak klasör ise logo ve evrak gibi dosyaları saklar. Bunlar ayrı bağlantılardır.
- Ana bilgisayarın paylaşımı örnek olarak \\ANA-BILGISAYAR\FinaxMatikDosyalar veya \\192.168.1.100\FinaxMatikDosyalar üzerinden açılabilir. IP yalnızca örnektir.
- İstemcilerde aynı ortak klasörün UNC ağ yolunu girin; C:\FinaxMatikDosyalar gibi istemciye ait yerel yol kullanmayın.
- Windows klasör paylaşımı kimlik doğrulaması isteyebilir. SQL kullanıcısı/parolası Windows paylaşım hesabıyla aynı değildir.
- FinaxMatik kullanmak için ana veya istemci bilgisayarın günlük Windows oturumuna parola koymak zorunlu değildir.
- Ancak Windows oturum parolasının olmaması, ağ paylaşımına parolasız erişim hakkı vermez. Windows boş parolalı yerel hesapların ağdan oturum açmasını genellikle engeller.
- Güvenli yöntem, ana bilgisayarda FinaxPaylasim gibi ayrı, güçlü parolalı ve yalnızca gerekli klasörlere erişebilen bir Windows paylaşım hesabı kullanmaktır. Hesap adı örnektir; her müşteride ana bilgisayar adı ve gerçek hesap bilgileri farklı olacaktır.
- İstemci bilgisayarda ortak klasöre ilk erişimde ana bilgisayardaki paylaşım hesabının kullanıcı adı ve parolasını girin (ör. ANA-BILGISAYAR\FinaxPaylasim). Bu, müşterinin kendi Windows oturum parolası değildir.
- FinaxMatik başarılı bağlantıda bu bilgileri Windows kimlik bilgilerine kaydeder. Aynı Windows kullanıcısı ve paylaşım adresiyle sonraki erişimlerde normalde tekrar parola gerekmez; paylaşım hesabı parolası veya sunucu adresi değişirse yeniden istenebilir.
- SQL Server bağlantı parolası, Windows oturum parolası ve ortak klasör paylaşım parolası birbirinden farklı olabilir.
- Windows'un parola korumalı paylaşımını veya güvenlik duvarını topluca kapatmayın. Paylaşımı yalnızca güvenilir kullanıcı/ağa açın.
- Dosya Gezgini'nde klasör açılması tek başına yeterli değildir: kaydetme sırasında yazma izni de kontrol edilir.
- İlk bağlantıda Windows ağ paylaşım hesabının oluşturulması ve yetkilendirilmesi gerekebilir; program bu Windows hesabını kendiliğinden oluşturmaz. Şifresiz misafir erişimi açılması önerilmez.

E. DİĞER BİLGİSAYARLAR (İSTEMCİLER)
1- İstemciyi ana bilgisayarla aynı güvenilir yerel ağa bağlayın. Ev/ofis gibi farklı ağlara geçilirse IP değişebilir; ana bilgisayara sabit yerel IP (DHCP rezervasyonu) önerilir.
2- FinaxMatik'i kurup Çok Kullanıcı seçin. Bu bilgisayar ana bilgisayar kutusu işaretli OLMAMALI.
3- Ana bilgisayarda cmd > ipconfig ile gerçek yerel IPv4 adresini öğrenin.
4- Sunucu alanına IP,PORT biçiminde yazın (ör. 192.168.1.100,1433). Gerekirse SQL Server örnek aramasını aşmak için sunucu bağlantısında doğrudan port kullanın.
5- Mevcut firma veritabanı adını, finaxmatik kullanıcı adını ve ana bilgisayardaki SQL hesabının parolasını girin.
6- Ortak Dosya Klasörü alanına ana bilgisayardaki UNC paylaşım yolunu girin (ör. \\192.168.1.100\FinaxMatikDosyalar).
7- Önce Dosya Gezgini'nden ortak klasörü açmayı deneyin. Windows kullanıcı adı/parola isterse paylaşım için yetkili hesabı kullanın.
8- Bağlantıyı Test Et ile SQL erişimini doğrulayın; ardından Kaydet'e basın. Kaydetme sırasında ortak klasöre erişim ve yazma izni kontrol edilir.
9- Program yeniden açılırsa mevcut firmayı seçin. Her istemcide yeni firma oluşturmayın.
10- Aynı firma üzerinde iki bilgisayardan cari kayıtlarını görüntüleyerek senkron erişimi kontrol edin.

F. BAĞLANTI SORUNLARI
- Hata 26: Sunucu/örnek bulunamadı. IP, port, TCP/IP, hizmet ve ağ erişimini kontrol edin.
- Login failed for user 'finaxmatik': SQL kullanıcı adını, parolayı, Mixed Mode'u ve giriş/veritabanı yetkilerini kontrol edin.
- Ortak klasör yolu boş olamaz: İstemcide ortak UNC yolunu doldurun.
- Ortak klasöre erişilemiyor / yazma izni yok: Windows paylaşımını, ayrı paylaşım hesabını ve dosya izinlerini kontrol edin.
- Ağ testi: istemcide PowerShell üzerinden Test-NetConnection SUNUCU_IP -Port 1433 komutunu kullanabilirsiniz. Port farklıysa onu yazın.
- SQL bağlantısının başarılı olması ortak klasöre erişimin de başarılı olduğu anlamına gelmez.
- Sorun giderirken mevcut veritabanlarını silmeyin, güvenlik duvarını tamamen kapatmayın.

========================================

3. LİSANSLAMA VE AKTİVASYON
--------------------------

FinaxMatik lisans kontrolü yapar. Kullanılabilir Demo/Lisans seçenekleri, süreler ve geçerli lisans paketleri için uygulamadaki lisans ekranını ve resmî sayfayı esas alın:
https://vendor-site.example/?page_id=245

1- Firma oluşturduktan veya mevcut firmaya bağlandıktan sonra giriş yapın.
2- Uygulama lisans girişi istiyorsa ekrandaki güncel referans bilgisiyle lisans başvurusu yapın.
3- Size verilen lisans kodunu ilgili alana girin; lisans durumunu uygulamadan doğrulayın.
4- Lisans aktif görünüyorsa yeniden lisans almak için işlem yapmayın.

ÖNEMLİ
- Referans kodu ve lisans kodunun geçerlilik koşulları için güncel lisans ekranını izleyin. Önceki günün referans kodu geçerli olmayabilir.
- Birden fazla firma veya bilgisayar için lisans kapsamını satın alınan paket belirler. Her bilgisayarın ayrı lisanslı olduğunu ya da bütün firmaların lisansı otomatik paylaştığını varsaymayın.
- Sürüm numarası (1.0.4.0) lisans kodu değildir. Sürüm güncellemesi tek başına lisans süresini uzatmaz.

========================================

4. PROGRAM GÜNCELLEME
--------------------------

FinaxMatik, Ayarlar/Hakkında bölümünde kurulu sürümü ve internet sitesindeki son sürümü karşılaştırır.
Güncelleme sayfası: https://vendor-site.example/?page_id=194

1- Güncellemeden önce her firmanın veritabanı yedeğini alın. Logo ve evrak dosyalarının ayrıca yedeğini de saklayın.
2- Çoklu kullanımda kullanıcıların programı kapatmasını sağlayın; önce ana bilgisayarı, sonra istemcileri güncelleyin.
3- Güncelleme sayfasından sürüme uygun güvenilir kurulum paketini indirin.
4- Mevcut FinaxMatik'i elle kaldırmadan yeni sürüm MSI dosyasını çalıştırın. İlk kurulumda bağımlılıkları kurmak için setup.exe paketi gerekebilir.
5- Kurulum bitince firma, cari ve lisans kayıtlarının korunduğunu doğrulayın; Hakkında ekranında yeni sürümü kontrol edin.
6- Sunucu bağlantısı veya dosya paylaşımı değişirse istemcileri ayrıca kontrol edin.

Sürüm kontrolü yalnızca yeni sürüm bulunduğunu bildirir; indirme sayfasına yönlendirir. Otomatik sessiz indirme/kurulum gerçekleştirmez.
1.0.3 > 1.0.4 güncellemesi test edilmiştir. Sonraki sürümlerde de verilerin korunması ayrıca doğrulanmalıdır.

========================================

5. VERİ GÜVENLİĞİ VE YEDEKLEME
--------------------------

- Firma veritabanlarını düzenli yedekleyin; mümkünse her iş günü sonunda yedek alın.
- Yedek dosyasının bir kopyasını başka güvenli cihazda/konumda tutun.
- Veritabanı yedeğinin yanında ortak klasördeki logoları ve evrakları da yedekleyin.
- Çok kullanıcılı sistemde yedekleme ve geri yükleme işlemlerini yetkili ana bilgisayardan yapın; istemcilerde geri yükleme kısıtlıdır.
- Geri yükleme işlemi tek kullanıcıda ve çoklu kullanıcı ana bilgisayarında test edilmiştir. Çoklu kullanıcı istemci bilgisayarında geri yükleme engellenir.
- Geri yükleme öncesi güvenlik yedeği alınır. İşlemden önce doğru firma/veritabanı ve doğru .bak dosyasını seçtiğinizi doğrulayın.
- Geri yükleme diğer kullanıcıların açık oturumlarını etkileyebilir; çoklu kullanıcıda işlemi diğer istemciler programı kapattıktan sonra yapın.
- 1.0.4 testinde tek kullanıcı ve çoklu kullanıcı geri yükleme sonrası cari kayıtları kontrol edilmiş; çoklu kullanıcıda FinaxRestoreTest test veritabanı 2 cariden yedekteki 3 cariye başarıyla döndürülmüştür. Bu test, her yedek dosyasının sağlam olduğunu garanti etmez.
- Güncelleme öncesi yedeklerin yerini ve erişilebilirliğini kontrol edin; veritabanı dosyalarını elle taşımayın/silmeyin.
- SQL Server 1433 portunu internete açık hâle getirmeyin; güçlü, benzersiz parolalar kullanın.
- Programın kaldırılması, firma verilerinin otomatik olarak ve her durumda korunacağı anlamına gelmez: önceden yedek alın.

========================================

6. HIZLI KONTROL LİSTESİ
--------------------------

TEK KULLANICI: LocalDB hazır > firma açıldı > giriş başarılı > cari kaydı > yedek > test geri yükleme.
ÇOK KULLANICI: SQL hizmeti çalışıyor > sunucu IP/port erişiliyor > SQL hesabı bağlanıyor > paylaşım hesabı yetkili > ortak klasör okuma/yazma izni var > ana ve istemcide aynı firma görülüyor > yedek > ana bilgisayarda test geri yükleme > istemcide geri yükleme engeli.
GÜNCELLEME: yedek > programlar kapalı > yeni MSI kurulumu > sürüm/firma/cari/lisans kontrolü.
";

            // Putting the caret at position 0 with an empty selection and then scrolling to it
            // brings the first heading into view, so the reader starts at the top of the long
            // guide rather than wherever the control left its caret after the text was set.
            rtbYardim.SelectionStart = 0;
            rtbYardim.SelectionLength = 0;
            rtbYardim.ScrollToCaret();
        }

        /// <summary>
        /// Raised by the text box for a clicked, detected link; e.LinkText holds the link's text
        /// exactly as it appears in the guide, for example a full web address, and that text is
        /// handed straight to Process.Start so the system opens it with its own handler.
        /// </summary>
        private void rtbYardim_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.LinkText);
        }


        /// <summary>
        /// Standard form disposal. When disposing is true the call came from Dispose rather than a
        /// finalizer, so managed components held in the container are released. base.Dispose then
        /// releases the form itself together with its child controls, which includes rtbYardim.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds and configures the text box and the form. SuspendLayout and ResumeLayout(false)
        /// batch the property changes so layout is not recalculated after each one. The box is
        /// white, borderless, read-only, scrolls only vertically and uses an 11.25 point Segoe UI
        /// font, larger than the form's scaling font. AutoScaleMode.Font with 6 by 13 base
        /// dimensions lets the 800 by 450 client area scale when the system font differs. The form
        /// opens centred on the screen. The LinkClicked and Load handlers are attached here, so
        /// without this call neither the guide nor link opening would work.
        /// </summary>
        private void InitializeComponent()
        {
            rtbYardim = new RichTextBox();
            SuspendLayout();
            // 
            // rtbYardim
            // 
            rtbYardim.BackColor = Color.White;
            rtbYardim.BorderStyle = BorderStyle.None;
            rtbYardim.Dock = DockStyle.Fill;
            rtbYardim.EnableAutoDragDrop = true;
            rtbYardim.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtbYardim.Location = new Point(0, 0);
            rtbYardim.Name = "rtbYardim";
            rtbYardim.ReadOnly = true;
            rtbYardim.ScrollBars = RichTextBoxScrollBars.Vertical;
            rtbYardim.Size = new Size(800, 450);
            rtbYardim.TabIndex = 0;
            rtbYardim.Text = "";
            rtbYardim.LinkClicked += rtbYardim_LinkClicked;
            // 
            // fKurulumYardimi
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 450);
            Controls.Add(rtbYardim);
            Name = "fKurulumYardimi";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Kurulum Yardım";
            Load += fKurulumYardimi_Load;
            ResumeLayout(false);
        }
    }
}
