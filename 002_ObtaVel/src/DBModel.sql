-- Schema of a company database (the content of the template database new companies are made from).
-- Tables as the entity classes of DBModel.edmx, schema dbo; seed rows the program assumes exist.

CREATE TABLE [dbo].[BankaBakiye] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [BankaNo] int NULL,
    [BankaAd] nvarchar(max) NULL,
    [IslemTuru] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Borclar] float NULL,
    [Alacaklar] float NULL,
    [Arsiv] bit NULL,
    [ArsivTarihi] datetime NULL
);
GO

CREATE TABLE [dbo].[Bankalar] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BankaNo] nvarchar(max) NULL,
    [BankaAd] nvarchar(max) NULL,
    [SubeAd] nvarchar(max) NULL,
    [Telefon] nvarchar(max) NULL,
    [EPosta] nvarchar(max) NULL,
    [Yetkili] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [Arsiv] nvarchar(max) NULL,
    [Bakiye] float NULL
);
GO

CREATE TABLE [dbo].[Bankano] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[Barkod] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[CariBakiye] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [CariNo] int NULL,
    [CariAd] nvarchar(max) NULL,
    [IslemTuru] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Bakiye] float NULL,
    [Borclar] float NULL,
    [Alacaklar] float NULL
);
GO

CREATE TABLE [dbo].[CariGrup] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[Cariler] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CariNo] nvarchar(max) NULL,
    [CariAd] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [CariGrubu] nvarchar(max) NULL,
    [Adres] nvarchar(max) NULL,
    [Telefon] nvarchar(max) NULL,
    [EPosta] nvarchar(max) NULL,
    [Ilgili] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [Bilgi2] nvarchar(max) NULL,
    [Bakiye] float NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Carino] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Carinumara] int NULL
);
GO

CREATE TABLE [dbo].[Faturalar] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[HizliUrun] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[Islem] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL
);
GO

CREATE TABLE [dbo].[IslemOzet] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [Iade] bit NULL,
    [OdemeSekli] nvarchar(max) NULL,
    [Nakit] float NULL,
    [Kart] float NULL,
    [Gelir] bit NULL,
    [Gider] bit NULL,
    [AlisFiyatToplam] float NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Kartno] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[KKartlar] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [KKartKodNo] nvarchar(max) NULL,
    [KKartAd] nvarchar(max) NULL,
    [BankaKod] nvarchar(max) NULL,
    [BankaAd] nvarchar(max) NULL,
    [KKartNumara] nvarchar(max) NULL,
    [KKartTuru] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [Bilgi2] float NULL,
    [KKartLimit] float NULL,
    [Bakiye] float NULL,
    [PosAktif] nvarchar(max) NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[KKBakiye] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [KartKodNo] int NULL,
    [KartAd] nvarchar(max) NULL,
    [IslemTuru] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Borclar] float NULL,
    [Alacaklar] float NULL,
    [Arsiv] bit NULL,
    [ArsivTarihi] datetime NULL
);
GO

CREATE TABLE [dbo].[Kullanici] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [KullaniciAd] nvarchar(max) NULL,
    [Sifre] nvarchar(max) NULL,
    [DepoAd] nvarchar(max) NULL,
    [DepoNo] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[PersBakiye] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [PersNo] int NULL,
    [PersAd] nvarchar(max) NULL,
    [PersGrubu] nvarchar(max) NULL,
    [IslemTuru] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Bakiye] float NULL,
    [Borclar] float NULL,
    [Alacaklar] float NULL,
    [Arsiv] bit NULL,
    [ArsivTarihi] datetime NULL
);
GO

CREATE TABLE [dbo].[PersGrup] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CariGrupAd] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Personeller] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [PersNo] nvarchar(max) NULL,
    [PersAd] nvarchar(max) NULL,
    [PersAciklama] nvarchar(max) NULL,
    [PersGrubu] nvarchar(max) NULL,
    [PersAdres] nvarchar(max) NULL,
    [PersTel] nvarchar(max) NULL,
    [PersTc] nvarchar(max) NULL,
    [PersDYeri] nvarchar(max) NULL,
    [PersDTarihi] nvarchar(max) NULL,
    [PersCinsiyet] nvarchar(max) NULL,
    [PersUyruk] nvarchar(max) NULL,
    [PersIsSicil] nvarchar(max) NULL,
    [PersSiSicil] nvarchar(max) NULL,
    [PersIGTarihi] nvarchar(max) NULL,
    [PersICTarihi] nvarchar(max) NULL,
    [PersEmeklilik] nvarchar(max) NULL,
    [PersCBirim] nvarchar(max) NULL,
    [PersCDurumu] nvarchar(max) NULL,
    [PersIban] nvarchar(max) NULL,
    [PersMaas] nvarchar(max) NULL,
    [PersEPosta] nvarchar(max) NULL,
    [Bakiye] float NULL,
    [PersResim] nvarchar(max) NULL,
    [Kullanici] nvarchar(max) NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Personelno] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Persnumara] int NULL
);
GO

CREATE TABLE [dbo].[Sabit] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [KartKomisyon] int NULL,
    [Yazici] bit NULL,
    [AdSoyad] nvarchar(max) NULL,
    [Unvan] nvarchar(max) NULL,
    [Adres] nvarchar(max) NULL,
    [Telefon] nvarchar(max) NULL,
    [Eposta] nvarchar(max) NULL,
    [Carisifir] bit NULL,
    [Vd] nvarchar(max) NULL,
    [VergiNo] nvarchar(max) NULL,
    [ResimYol] nvarchar(max) NULL,
    [BankaKod] nvarchar(max) NULL,
    [BankaAd] nvarchar(max) NULL,
    [DepoNo] nvarchar(max) NULL,
    [DepoAd] nvarchar(max) NULL,
    [DepoSatisOnay] nvarchar(max) NULL,
    [SifirStokOnay] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Satis] (
    [SatisId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [UrunAd] nvarchar(max) NULL,
    [Barkod] nvarchar(max) NULL,
    [UrunGrup] nvarchar(max) NULL,
    [Birim] nvarchar(max) NULL,
    [AlisFiyat] float NULL,
    [SatisFiyat] float NULL,
    [Miktar] float NULL,
    [Toplam] float NULL,
    [KdvTutari] float NULL,
    [OdemeSekli] nvarchar(max) NULL,
    [Iade] bit NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Unvan] nvarchar(max) NULL,
    [TeklifNo] nvarchar(max) NULL,
    [TeklifTarih] nvarchar(max) NULL,
    [Telefon] nvarchar(max) NULL,
    [Eposta] nvarchar(max) NULL,
    [SUnvan] nvarchar(max) NULL,
    [SAdres] nvarchar(max) NULL,
    [STelefon] nvarchar(max) NULL,
    [SEposta] nvarchar(max) NULL,
    [SVd] nvarchar(max) NULL,
    [SVergiNo] nvarchar(max) NULL,
    [AraToplam] nvarchar(max) NULL,
    [KdvToplam] nvarchar(max) NULL,
    [GenelToplam] nvarchar(max) NULL,
    [Iskonto] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[StokHaraket] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Barkod] nvarchar(max) NULL,
    [UrunAd] nvarchar(max) NULL,
    [Birim] nvarchar(max) NULL,
    [Miktar] float NULL,
    [UrunGrup] nvarchar(max) NULL,
    [Kullanici] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Depo] nvarchar(max) NULL,
    [AlisFiyat] float NULL,
    [SatisFiyat] float NULL,
    [Durum] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Table] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [CariNo] int NULL,
    [CariAd] nvarchar(max) NULL,
    [IslemTuru] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Borc] bit NULL,
    [Alacak] bit NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Bakiye] bit NULL
);
GO

CREATE TABLE [dbo].[Teklifler] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CariNo] nvarchar(max) NULL,
    [CariAd] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Telefon] nvarchar(max) NULL,
    [EPosta] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [EvrakNo] nvarchar(max) NULL,
    [TeklifTarih] nvarchar(max) NULL,
    [IslemNo] nvarchar(max) NULL,
    [TeklifTuru] nvarchar(max) NULL,
    [AraToplam] float NULL,
    [Kdv] float NULL,
    [GenelToplam] float NULL,
    [Birim] nvarchar(max) NULL,
    [Bilgi2] nvarchar(max) NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Terazi] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [TeraziOnEk] int NULL
);
GO

CREATE TABLE [dbo].[Urun] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Barkod] nvarchar(max) NULL,
    [UrunAd] nvarchar(max) NULL,
    [UrunGrup] nvarchar(max) NULL,
    [Birim] nvarchar(max) NULL,
    [AlisFiyat] float NULL,
    [SatisFiyat] float NULL,
    [KdvOrani] float NULL,
    [KdvTutari] float NULL
);
GO

CREATE TABLE [dbo].[UrunGrup] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[CekSenetler] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] nvarchar(max) NULL,
    [CariNo] nvarchar(max) NULL,
    [CariAd] nvarchar(max) NULL,
    [Banka] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [EvrakNo] nvarchar(max) NULL,
    [CekSenetTarih] nvarchar(max) NULL,
    [CekSenetVade] nvarchar(max) NULL,
    [CekSenetDurum] nvarchar(max) NULL,
    [Ciro] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [Bilgi2] nvarchar(max) NULL,
    [Tur] nvarchar(max) NULL,
    [double1] float NULL,
    [double2] float NULL,
    [GenelToplam] float NULL,
    [AlinanVerilen] nvarchar(max) NULL,
    [CekSenetVadeTarih] datetime NULL
);
GO

CREATE TABLE [dbo].[TaksitBakiye] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [CariNo] nvarchar(max) NULL,
    [CariAd] nvarchar(max) NULL,
    [TaksitNo] int NULL,
    [Tutar] decimal(18, 2) NULL,
    [Tarih] datetime NULL,
    [OdemeDurumu] nvarchar(max) NULL,
    [OdemeTarihi] datetime NULL,
    [Aciklama] nvarchar(max) NULL,
    [Kullanici] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [BilgiFloat] float NULL,
    [ToplamTutar] decimal(18, 2) NULL,
    [Pesinat] decimal(18, 2) NULL,
    [OzelGiderKod] nvarchar(max) NULL,
    [OzelGiderAd] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Taksit] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [ToplamTaksit] int NULL,
    [KalanTaksit] int NULL,
    [CariNo] nvarchar(max) NULL,
    [CariAd] nvarchar(max) NULL,
    [ToplamTutar] decimal(18, 2) NULL,
    [Pesinat] decimal(18, 2) NULL,
    [KalanTutar] decimal(18, 2) NULL,
    [Tarih] datetime NULL,
    [Aciklama] nvarchar(max) NULL,
    [Kullanici] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [BilgiFloat] float NULL,
    [IslemTarih] datetime NULL,
    [OzelGiderKod] nvarchar(max) NULL,
    [OzelGiderAd] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[ParaPuan] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] nvarchar(max) NULL,
    [Ad] nvarchar(max) NULL,
    [Soyad] nvarchar(max) NULL,
    [Telefon] nvarchar(max) NULL,
    [ParaPuanNo] nvarchar(max) NULL,
    [Derece] nvarchar(max) NULL,
    [Tarih] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [Bilgi2] float NULL,
    [Bakiye] float NULL,
    [Kullanici] nvarchar(max) NULL,
    [SonrakiAy] nvarchar(max) NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[SabitParaPuan] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Normal1] float NULL,
    [Normal2] float NULL,
    [Normal3] float NULL,
    [NormalY1] float NULL,
    [NormalY2] float NULL,
    [NormalY3] float NULL,
    [Ozel1] float NULL,
    [Ozel2] float NULL,
    [Ozel3] float NULL,
    [OzelY1] float NULL,
    [OzelY2] float NULL,
    [OzelY3] float NULL,
    [SonrakiAy] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[KasaIslem] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [OdemeSekli] nvarchar(max) NULL,
    [Giren] float NULL,
    [Cikan] float NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [KasaNo] nvarchar(max) NULL,
    [KasaAd] nvarchar(max) NULL,
    [Arsiv] bit NULL,
    [ArsivTarihi] datetime NULL
);
GO

CREATE TABLE [dbo].[Kasano] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Kasanumara] int NULL
);
GO

CREATE TABLE [dbo].[Kasalar] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [KasaNo] nvarchar(max) NULL,
    [KasAd] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Bakiye] float NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[TakvimNot] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Tarih] datetime NOT NULL,
    [Tip] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tutar] decimal(18, 2) NULL,
    [Durum] nvarchar(max) NULL,
    [tNo] nvarchar(max) NULL,
    [tAd] nvarchar(max) NULL,
    [tNo2] nvarchar(max) NULL,
    [tAd2] nvarchar(max) NULL,
    [IslemNo] nvarchar(max) NULL,
    [Taraf] nvarchar(max) NULL,
    [KarsiTaraf] nvarchar(max) NULL,
    [GiderTuru] nvarchar(max) NULL,
    [GiderTuruNo] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Muhtelif] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Kud] int NULL,
    [MuhtelifIslem] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[MuhtelifNo] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Muhtelifno1] int NULL,
    [Muhtelifnumara] int NULL
);
GO

CREATE TABLE [dbo].[DepoGrup] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UrunDepoAd] nvarchar(max) NULL,
    [UrunDepoNo] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[DepoNo] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Deponumara] int NULL
);
GO

CREATE TABLE [dbo].[Recete] (
    [UrunId] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Barkod] nvarchar(max) NULL,
    [UrunAd] nvarchar(max) NULL,
    [Depo] nvarchar(max) NULL,
    [Grup] nvarchar(max) NULL,
    [Miktar] nvarchar(max) NULL,
    [ReceteNo] nvarchar(max) NULL,
    [Tarih] nvarchar(max) NULL,
    [Kullanici] nvarchar(max) NULL,
    [Birim] nvarchar(max) NULL,
    [Miktari] float NULL,
    [Maliyet] float NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[ProjeGelir] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProjeGelirNo] nvarchar(max) NULL,
    [ProjeGelirAd] nvarchar(max) NULL,
    [Bakiye] float NULL,
    [BakiyeBedel] float NULL,
    [ProjeNo] nvarchar(max) NULL,
    [ProjeAd] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[ProjeGider] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProjeGiderNo] nvarchar(max) NULL,
    [ProjeGiderAd] nvarchar(max) NULL,
    [Bakiye] float NULL
);
GO

CREATE TABLE [dbo].[Projeler] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProjeNo] nvarchar(max) NULL,
    [ProjeAd] nvarchar(max) NULL,
    [Ada] nvarchar(max) NULL,
    [Parsel] nvarchar(max) NULL,
    [Pafta] nvarchar(max) NULL,
    [Ulke] nvarchar(max) NULL,
    [Il] nvarchar(max) NULL,
    [Ilce] nvarchar(max) NULL,
    [Adres] nvarchar(max) NULL,
    [BaslamaTarih] nvarchar(max) NULL,
    [Sure] nvarchar(max) NULL,
    [M2] nvarchar(max) NULL,
    [IsyeriDukkan] nvarchar(max) NULL,
    [Daire] nvarchar(max) NULL,
    [ResimYol1] nvarchar(max) NULL,
    [ResimYol2] nvarchar(max) NULL,
    [ProjeTur] nvarchar(max) NULL,
    [Seviye] nvarchar(max) NULL,
    [UretimSeviye] nvarchar(max) NULL,
    [Arsiv] nvarchar(max) NULL,
    [GelirTuru] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[ProjeGiderBakiye] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [ProjeGiderNo] int NULL,
    [ProjeGiderAd] nvarchar(max) NULL,
    [IslemTuru] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Borclar] float NULL,
    [Alacaklar] float NULL,
    [ProjeNo] nvarchar(max) NULL,
    [ProjeAd] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[ProjeGelirBakiye] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IslemNo] int NULL,
    [ProjeGelirNo] int NULL,
    [ProjeGelirAd] nvarchar(max) NULL,
    [IslemTuru] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [Tarih] datetime NULL,
    [Kullanici] nvarchar(max) NULL,
    [Borclar] float NULL,
    [Alacaklar] float NULL,
    [ProjeNo] nvarchar(max) NULL,
    [ProjeAd] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[ProjeGiderNo] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Projegiderno1] int NULL,
    [projegidernumara] int NULL
);
GO

CREATE TABLE [dbo].[Evrak] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [EvrakNo] nvarchar(max) NULL,
    [EvrakAd] nvarchar(max) NULL,
    [EvrakGrubu] nvarchar(max) NULL,
    [ResimYol] nvarchar(max) NULL,
    [ResimYol2] nvarchar(max) NULL,
    [ProjeAdi] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Guvenlik] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
);
GO

CREATE TABLE [dbo].[Rehber] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [No] nvarchar(max) NULL,
    [AdUnvan] nvarchar(max) NULL,
    [EPosta] nvarchar(max) NULL,
    [Telefon] nvarchar(max) NULL,
    [Adres] nvarchar(max) NULL,
    [Adres2] nvarchar(max) NULL,
    [Bilgi] nvarchar(max) NULL,
    [Arsiv] nvarchar(max) NULL
);
GO

CREATE TABLE [dbo].[Notlar] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Kullanicilar] nvarchar(max) NULL,
    [Tarih] datetime NOT NULL,
    [Saat] time(7) NULL,
    [Baslik] nvarchar(max) NULL,
    [Aciklama] nvarchar(max) NULL,
    [OlusturmaTarihi] datetime NULL
);
GO

-- Seed rows the program assumes exist.
SET IDENTITY_INSERT [dbo].[Islem] ON;
INSERT INTO [dbo].[Islem] ([Id], [IslemNo]) VALUES (1, 1);
SET IDENTITY_INSERT [dbo].[Islem] OFF;
GO
SET IDENTITY_INSERT [dbo].[DepoNo] ON;
INSERT INTO [dbo].[DepoNo] ([Id], [Deponumara]) VALUES (1, 1);
SET IDENTITY_INSERT [dbo].[DepoNo] OFF;
GO
SET IDENTITY_INSERT [dbo].[Carino] ON;
INSERT INTO [dbo].[Carino] ([Id], [Carinumara]) VALUES (1, 1);
SET IDENTITY_INSERT [dbo].[Carino] OFF;
GO
SET IDENTITY_INSERT [dbo].[Sabit] ON;
INSERT INTO [dbo].[Sabit] ([Id], [Unvan], [ResimYol], [Eposta]) VALUES (1, N'', N'', N'');
SET IDENTITY_INSERT [dbo].[Sabit] OFF;
GO
SET IDENTITY_INSERT [dbo].[Kasalar] ON;
INSERT INTO [dbo].[Kasalar] ([Id], [KasaNo], [KasAd], [Aciklama], [Bakiye], [Arsiv]) VALUES (1, N'1', N'Ana Kasa', N'', 0, N'');
SET IDENTITY_INSERT [dbo].[Kasalar] OFF;
GO
SET IDENTITY_INSERT [dbo].[Kullanici] ON;
INSERT INTO [dbo].[Kullanici] ([Id], [KullaniciAd], [Sifre], [DepoAd], [DepoNo]) VALUES (1, N'admin', N'admin', N'', N'');
SET IDENTITY_INSERT [dbo].[Kullanici] OFF;
GO
