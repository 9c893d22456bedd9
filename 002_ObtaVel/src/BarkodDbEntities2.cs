using System.Data.Entity;

namespace ObtaVel
{
    public partial class BarkodDbEntities2 : DbContext
    {
        /// <summary>
        /// Reads the connection string named BarkodDbEntities2 from the config file. With the
        /// "name=" form, EF throws if that entry is missing.
        /// </summary>
        public BarkodDbEntities2()
            : base("name=BarkodDbEntities2")
        {
        }

        /// <summary>
        /// Takes either a full connection string or a "name=..." key, so one context type can open
        /// a different company database.
        /// </summary>
        public BarkodDbEntities2(string connectionString) : base(connectionString)
        {

        }

        /// <summary>
        /// DbSet properties are public and settable so the context can fill them on construction.
        /// They are virtual so tests can override them.
        /// </summary>
        public virtual DbSet<BankaBakiye> BankaBakiye { get; set; }
        public virtual DbSet<Bankalar> Bankalar { get; set; }
        public virtual DbSet<Bankano> Bankano { get; set; }
        public virtual DbSet<Barkod> Barkod { get; set; }
        public virtual DbSet<CariBakiye> CariBakiye { get; set; }
        public virtual DbSet<CariGrup> CariGrup { get; set; }
        public virtual DbSet<Cariler> Cariler { get; set; }
        public virtual DbSet<Carino> Carino { get; set; }
        public virtual DbSet<Faturalar> Faturalar { get; set; }
        public virtual DbSet<HizliUrun> HizliUrun { get; set; }
        public virtual DbSet<Islem> Islem { get; set; }
        public virtual DbSet<IslemOzet> IslemOzet { get; set; }
        public virtual DbSet<Kartno> Kartno { get; set; }
        public virtual DbSet<KKartlar> KKartlar { get; set; }
        public virtual DbSet<KKBakiye> KKBakiye { get; set; }
        public virtual DbSet<Kullanici> Kullanici { get; set; }
        public virtual DbSet<PersBakiye> PersBakiye { get; set; }
        public virtual DbSet<PersGrup> PersGrup { get; set; }
        public virtual DbSet<Personeller> Personeller { get; set; }
        public virtual DbSet<Personelno> Personelno { get; set; }
        public virtual DbSet<Sabit> Sabit { get; set; }
        public virtual DbSet<Satis> Satis { get; set; }
        public virtual DbSet<StokHaraket> StokHaraket { get; set; }
        public virtual DbSet<Table> Table { get; set; }
        public virtual DbSet<Teklifler> Teklifler { get; set; }
        public virtual DbSet<Terazi> Terazi { get; set; }
        public virtual DbSet<Urun> Urun { get; set; }
        public virtual DbSet<UrunGrup> UrunGrup { get; set; }

        /// <summary>
        /// Each DbSet maps to a table by the entity class name unless the model config says
        /// otherwise. Renaming a class here changes the table it looks for.
        /// </summary>
        public virtual DbSet<CekSenetler> CekSenetler { get; set; }
        public virtual DbSet<TaksitBakiye> TaksitBakiye { get; set; }
        public virtual DbSet<Taksit> Taksit { get; set; }

        public virtual DbSet<ParaPuan> ParaPuan { get; set; }
        public virtual DbSet<SabitParaPuan> SabitParaPuan { get; set; }
        public virtual DbSet<KasaIslem> KasaIslem { get; set; }
        public virtual DbSet<Kasano> Kasano { get; set; }
        public virtual DbSet<Kasalar> Kasalar { get; set; }

        public virtual DbSet<TakvimNot> TakvimNot { get; set; }
        public virtual DbSet<Muhtelif> Muhtelif { get; set; }
        public virtual DbSet<MuhtelifNo> MuhtelifNo { get; set; }
        public virtual DbSet<DepoGrup> DepoGrup { get; set; }
        public virtual DbSet<DepoNo> DepoNo { get; set; }
        public virtual DbSet<Recete> Recete { get; set; }

        public virtual DbSet<ProjeGelir> ProjeGelir { get; set; }
        public virtual DbSet<ProjeGider> ProjeGider { get; set; }
        public virtual DbSet<Projeler> Projeler { get; set; }
        public virtual DbSet<ProjeGiderBakiye> ProjeGiderBakiye { get; set; }
        public virtual DbSet<ProjeGelirBakiye> ProjeGelirBakiye { get; set; }
        public virtual DbSet<ProjeGiderNo> ProjeGiderNo { get; set; }

        /// <summary>
        /// Adding a set for a type the database lacks fails only when that set is first queried,
        /// not at construction.
        /// </summary>
        public virtual DbSet<Evrak> Evrak { get; set; }
        public virtual DbSet<Guvenlik> Guvenlik { get; set; }

        public virtual DbSet<Rehber> Rehber { get; set; }
        public virtual DbSet<Notlar> Notlar { get; set; }

    }
}
