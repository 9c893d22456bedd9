/*
 * Records one cash-register income or expense entry, or rewrites an existing one, and moves every
 * balance the entry touches. gelirgider sets the direction, where only "Kasa Giren" means money
 * into the register. cmbOdemeTuru picks the counterpart: a current account, bank, card, staff
 * member, another register, an IslemOzet summary row or a miscellaneous item. bEkle_Click writes a
 * KasaIslem row and the counterpart row under one IslemNo, adjusts each Bakiye and can add a
 * project income or expense row under the same number. In edit mode, Load fills the controls from
 * the stored rows and copies them into hidden labels. bEkle_Click then calls islemsil, which uses
 * those copies to undo and delete the old rows before the entry is written again through the
 * form's shared context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
public class fKasaGelirGider : Form
{
	/// <summary>
	/// Shared by Load, bEkle_Click, islemsil and ProjeBakiyeleriniGeriAl. A Kasalar or project row
	/// that islemsil loads and changes while reversing an entry is the same tracked object the
	/// following save adjusts again, so both changes add up in one place before they reach the
	/// database.
	/// </summary>
	private BarkodDbEntities2 _db;

	/// <summary>
	/// True only while Load writes the title labels; cmbOdemeTuru_SelectionChangeCommitted checks
	/// it, so no picker dialog opens during that window.
	/// </summary>
	private bool _formYukleniyor;
	private IContainer components;

	private bStandart bEkle;

	private DateTimePicker dtTarih;

	private lStandart lStandart5;

	private lStandart lStandart3;

	private lStandart lStandart2;

	private lStandart lGelirGider;

	internal lStandart comOdemeAlaniBakiye;

	private lStandart lcaiAc;

	/// <summary>
	/// Counterpart name shown to the user; it is copied into CariAd, BankaAd, KartAd, PersAd or the
	/// other register's KasaAd, and for miscellaneous items it becomes KasaIslem.OdemeSekli itself.
	/// </summary>
	internal tStandart comOdemeAlani;

	/// <summary>
	/// Counterpart code. The Cari, Banka, Kart and Personel branches parse it with int.Parse for
	/// the detail row but compare it as text against the balance tables, so for those types it must
	/// hold a plain integer; for transfers it is the other register's KasaNo.
	/// </summary>
	internal tNumeric comOdemeAlaniKod;

	internal lStandart lKullanici;

	/// <summary>
	/// Selects the branch of bEkle_Click and the picker of OdemeTuruSecimineGoreFormAc by exact
	/// string comparison with the Turkish item texts listed in InitializeComponent, so renaming an
	/// item means changing every comparison that tests it.
	/// </summary>
	internal ComboBox cmbOdemeTuru;

	/// <summary>
	/// Amount as text; every row that needs it converts it again through Islemler.DoubleYap, so all
	/// rows of one save carry the same value.
	/// </summary>
	internal tNumeric tNakit;

	/// <summary>
	/// Register name; it prefixes Aciklama on counterpart, summary and project rows as "name -
	/// description" and is stored in KasaIslem.KasaAd.
	/// </summary>
	internal lStandart lKasa;

	/// <summary>
	/// Register number; KasaIslem.KasaNo takes it and Kasalar rows are matched by comparing it as
	/// text. For Cari entries an empty value skips the register row and the register balance
	/// entirely.
	/// </summary>
	internal lStandart lKasaNo;

	/// <summary>
	/// Picks which open list form is refreshed after a save: the text "2" refreshes KasaDefteri,
	/// any other value (the designer sets "1") refreshes KasalarIslem.
	/// </summary>
	internal lStandart lkasadefter;

	internal tStandart tAciklama;

	private bStandart bTemizle;

	/// <summary>
	/// Project item name. Load treats non-empty text as "a project is attached", and bEkle_Click
	/// refuses a project whose item is empty.
	/// </summary>
	internal tStandart comOdemeOzelAlani;

	private lStandart lOzelGelirGider;

	/// <summary>
	/// Project item code; non-empty text is what makes bEkle_Click write a ProjeGelirBakiye or
	/// ProjeGiderBakiye row, and there it goes through int.Parse.
	/// </summary>
	internal tNumeric comOdemeAlaniOzelKod;

	private bStandart bprojeInsaatGiderEkle;

	internal bStandart bprojeEkle;

	internal tStandart comProjeOzelAlani;

	/// <summary>
	/// Project code; stored as text in ProjeNo and handed to the project item forms, which
	/// bprojeInsaatGiderEkle_Click opens only when both this and the project name are filled.
	/// </summary>
	internal tNumeric comProjeOzelKod;

	internal lStandart lStandart9;

	private lStandart lStandart4;

	private GroupBox groupBox2;

	private GroupBox groupBox1;

	private GroupBox groupBox3;

	private GroupBox groupBox4;

	private GroupBox groupBox5;

	private GroupBox groupBox6;

	/// <summary>
	/// IslemNo of the entry being edited. It is parsed as an int and also compared as text with
	/// IslemNo.ToString() in islemsil, so it should hold the plain decimal form, e.g. "42" and not
	/// "042".
	/// </summary>
	internal Label lIslemno;

	/// <summary>
	/// Mode switch: the exact text "Düzenleniyor" selects edit mode in Load and bEkle_Click; any
	/// other text means a new entry.
	/// </summary>
	internal Label lDuzenle;

	internal Label lNoluislem;

	/// <summary>
	/// Tiny grid that islemsil uses to read one loaded row: a query result is bound to it and the
	/// cells of its current row are read by column name.
	/// </summary>
	private DataGridView gridSil;

	/// <summary>
	/// Primary key of the single KasaIslem row that islemsil finds and removes for every type
	/// except transfers.
	/// </summary>
	internal Label lKasaIslemId;

	/// <summary>
	/// Added first to groupBox3 and sized to cover bprojeEkle and the project fields, so while
	/// visible it sits on top of them; checking it hides it and exposes them.
	/// </summary>
	private RadioButton rdProjeAc;

	private RadioButton rdProjeKapat;

	/// <summary>
	/// The hidden "2" labels are snapshots filled at the end of Load. islemsil reads cmbOdemeTuru2,
	/// so the reversal follows the type the entry was stored with, even if the user picks another
	/// type before saving.
	/// </summary>
	private lStandart cmbOdemeTuru2;

	private lStandart comOdemeAlaniKod2;

	private lStandart comOdemeAlani2;

	private lStandart comProjeOzelAlani2;

	private lStandart comOdemeOzelAlani2;

	private lStandart comProjeOzelKod2;

	private lStandart comOdemeAlaniOzelKod2;

	private bStandart bAltAc;

	/// <summary>
	/// Direction of the entry, set by the opener before Load runs. Only the exact value "Kasa
	/// Giren" is tested; every other value, null included, takes the outgoing path in each branch.
	/// </summary>
	public string gelirgider { get; set; }
	public string kullanici { get; set; }
	/// <summary>
	/// Builds the controls, wires the type picker, fixes the window size, opens the form's own
	/// context and arranges for it to be released after the form closes.
	/// </summary>
	public fKasaGelirGider()
	{
		InitializeComponent();
		// SelectionChangeCommitted is raised only for a choice the user makes, so Load and
		// bEkle_Click can set the combo's index or Text in code without opening a picker dialog.
		cmbOdemeTuru.SelectionChangeCommitted += cmbOdemeTuru_SelectionChangeCommitted;

		// A fixed border with no maximize box and no size grip keeps the designer's absolute
		// layout at the size it was drawn for.
		FormBorderStyle = FormBorderStyle.FixedSingle;
		MaximizeBox = false;
		SizeGripStyle = SizeGripStyle.Hide;

		_db = AppCtx.NewDb();
		// The context lives as long as the form is open and is released once it has closed, not in
		// Dispose. bEkle_Click still writes the project row after its Close(), and Mono raises
		// FormClosed inside Close() even for a dialog, so the release waits until the program is idle.
		FormClosed += (s, e) =>
		{
			// The handler keeps a reference to itself so it can unsubscribe on its first run; the
			// context is disposed once, and later idle events no longer reach it.
			EventHandler bosta = null;
			bosta = (s2, e2) => { Application.Idle -= bosta; _db?.Dispose(); };
			Application.Idle += bosta;
		};
		// Focus is moved on Shown rather than Load because the controls must be visible before
		// Select can place the caret.
		Shown += focus_Shown;
	}

	/// <summary>
	/// Writes the titles and, in edit mode, fills every input from the stored entry named by
	/// lIslemno, then copies the result into the hidden snapshot labels that islemsil relies on.
	/// </summary>
	private void fKasaGelirGider_Load(object sender, EventArgs e)
	{
		// Index 0 is "Muhtelif İşlemler", the first designer item, so a new entry starts as a
		// miscellaneous one, which fits the "11"/"Muhtelif" defaults of the code and name fields.
		cmbOdemeTuru.SelectedIndex = 0;
		_formYukleniyor = true;
		try
		{
			// The finally block clears the flag even if a label update throws, so the picker
			// handler is never left switched off.
			lGelirGider.Text = gelirgider + " İşlemi Yapılıyor...";
			// The project label reads "Özel Gelir" only for "Kasa Giren"; every other direction
			// gets "Özel Gider", matching which project table bEkle_Click writes to.
			lOzelGelirGider.Text = gelirgider == "Kasa Giren" ? "Özel Gelir" : "Özel Gider";
		}
		finally
		{
			_formYukleniyor = false;
		}

		// Edit mode fills the controls from the rows stored under lIslemno; the two halves below
		// differ only in reading Giren or Cikan and in which project table they search.
		if (lDuzenle.Text == "Düzenleniyor")
		{
			bEkle.Text = "Düzenle";
			if (gelirgider == "Kasa Giren")
			{
				// An unparseable number shows a message and returns before the snapshot labels are
				// filled, so they keep their designer text and islemsil would later find no
				// matching type.
				if (!int.TryParse(lIslemno.Text, out int islmnoTry)) { MessageBox.Show("Geçersiz işlem numarası."); return; }
				// FirstOrDefault takes one KasaIslem for the number; a transfer stores two rows
				// under it, and with no ordering which one comes back is up to the database.
				var kasaIslem = _db.KasaIslem.FirstOrDefault(x => x.IslemNo == islmnoTry);
				if (kasaIslem == null) { MessageBox.Show("Kasa işlem kaydı bulunamadı."); return; }
				// Tarih is nullable and .Value throws InvalidOperationException when it is null,
				// so a stored entry is expected to carry a date.
				dtTarih.Value = kasaIslem.Tarih.Value;
				cmbOdemeTuru.Text = kasaIslem.OdemeSekli ?? "";
				tAciklama.Text = kasaIslem.Aciklama ?? "";
				// Incoming entries show Giren as the amount; a null amount turns into empty text,
				// which bEkle_Click later rejects.
				tNakit.Text = kasaIslem.Giren.ToString();
				// For miscellaneous entries OdemeSekli holds the item name, because the save
				// writes comOdemeAlani.Text there, so this lookup against MuhtelifIslem recovers
				// the item's code. With no matching item the defaults "11"/"Muhtelif" are used.
				string odmskli = kasaIslem.OdemeSekli;
				var muhtelif = _db.Muhtelif.FirstOrDefault(x => x.MuhtelifIslem == odmskli);
				if (muhtelif != null) { comOdemeAlaniKod.Text = muhtelif.Kud.ToString(); comOdemeAlani.Text = muhtelif.MuhtelifIslem; }
				else { comOdemeAlaniKod.Text = "11"; comOdemeAlani.Text = "Muhtelif"; }
				// An income project row with the same number fills the hidden project fields; Load
				// later treats the filled item name as a loaded project.
				var projeGelirBakiye = _db.ProjeGelirBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
				if (projeGelirBakiye != null) {
					comOdemeAlaniOzelKod.Text = projeGelirBakiye.ProjeGelirNo.ToString();
					comOdemeOzelAlani.Text = projeGelirBakiye.ProjeGelirAd.ToString();
					comProjeOzelKod.Text = projeGelirBakiye.ProjeNo.ToString();
					comProjeOzelAlani.Text = projeGelirBakiye.ProjeAd.ToString();
				}
				// The counterpart row is looked up by the same IslemNo, and its code and name
				// overwrite what the Muhtelif step wrote. When no such row exists the fields keep
				// that earlier value.
				if (odmskli == "Kasa-Cari İşlemi")
				{
					var cariBakiye = _db.CariBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (cariBakiye != null) { comOdemeAlaniKod.Text = cariBakiye.CariNo.ToString(); comOdemeAlani.Text = cariBakiye.CariAd; }
				}
				else if (odmskli == "Kasa-Banka İşlemi")
				{
					var bankaBakiye = _db.BankaBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (bankaBakiye != null) { comOdemeAlaniKod.Text = bankaBakiye.BankaNo.ToString(); comOdemeAlani.Text = bankaBakiye.BankaAd; }
				}
				else if (odmskli == "Kasa-Kart İşlemi")
				{
					var kKBakiye = _db.KKBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (kKBakiye != null) { comOdemeAlaniKod.Text = kKBakiye.KartKodNo.ToString(); comOdemeAlani.Text = kKBakiye.KartAd; }
				}
				else if (odmskli == "Kasa-Personel İşlemi")
				{
					var persBakiye = _db.PersBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (persBakiye != null) { comOdemeAlaniKod.Text = persBakiye.PersNo.ToString(); comOdemeAlani.Text = persBakiye.PersAd; }
				}
			}
			else
			{
				// Outgoing entries repeat the same steps, but read Cikan as the amount and look
				// for a ProjeGiderBakiye row instead of a ProjeGelirBakiye one.
				if (!int.TryParse(lIslemno.Text, out int islmnoTry)) { MessageBox.Show("Geçersiz işlem numarası."); return; }
				var kasaIslem = _db.KasaIslem.FirstOrDefault(x => x.IslemNo == islmnoTry);
				if (kasaIslem == null) { MessageBox.Show("Kasa işlem kaydı bulunamadı."); return; }
				dtTarih.Value = kasaIslem.Tarih.Value;
				cmbOdemeTuru.Text = kasaIslem.OdemeSekli ?? "";
				tAciklama.Text = kasaIslem.Aciklama ?? "";
				tNakit.Text = kasaIslem.Cikan.ToString();
				string odmskli = kasaIslem.OdemeSekli;
				var muhtelif = _db.Muhtelif.FirstOrDefault(x => x.MuhtelifIslem == odmskli);
				if (muhtelif != null) { comOdemeAlaniKod.Text = muhtelif.Kud.ToString(); comOdemeAlani.Text = muhtelif.MuhtelifIslem; }
				else { comOdemeAlaniKod.Text = "11"; comOdemeAlani.Text = "Muhtelif"; }
				var projeGiderBakiye = _db.ProjeGiderBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
				if (projeGiderBakiye != null) {
					comOdemeAlaniOzelKod.Text = projeGiderBakiye.ProjeGiderNo.ToString();
					comOdemeOzelAlani.Text = projeGiderBakiye.ProjeGiderAd.ToString();
					comProjeOzelKod.Text = projeGiderBakiye.ProjeNo.ToString();
					comProjeOzelAlani.Text = projeGiderBakiye.ProjeAd.ToString();
				}
				if (odmskli == "Kasa-Cari İşlemi")
				{
					var cariBakiye = _db.CariBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (cariBakiye != null) { comOdemeAlaniKod.Text = cariBakiye.CariNo.ToString(); comOdemeAlani.Text = cariBakiye.CariAd; }
				}
				else if (odmskli == "Kasa-Banka İşlemi")
				{
					var bankaBakiye = _db.BankaBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (bankaBakiye != null) { comOdemeAlaniKod.Text = bankaBakiye.BankaNo.ToString(); comOdemeAlani.Text = bankaBakiye.BankaAd; }
				}
				else if (odmskli == "Kasa-Kart İşlemi")
				{
					var kKBakiye = _db.KKBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (kKBakiye != null) { comOdemeAlaniKod.Text = kKBakiye.KartKodNo.ToString(); comOdemeAlani.Text = kKBakiye.KartAd; }
				}
				else if (odmskli == "Kasa-Personel İşlemi")
				{
					var persBakiye = _db.PersBakiye.FirstOrDefault(x => x.IslemNo == islmnoTry);
					if (persBakiye != null) { comOdemeAlaniKod.Text = persBakiye.PersNo.ToString(); comOdemeAlani.Text = persBakiye.PersAd; }
				}
			}
		}

		// A loaded project hides the overlay radio button so the project fields are reachable, and
		// enables rdProjeKapat so the user can detach the project before saving.
		if (comOdemeOzelAlani.Text != "")
		{
			rdProjeAc.Visible = false;
			rdProjeKapat.Enabled = true;
		}

		// The snapshot is taken after every fill, including for new entries, where it records the
		// defaults; nothing later in the form writes these labels again.
		cmbOdemeTuru2.Text = cmbOdemeTuru.Text;
		comOdemeAlani2.Text = comOdemeAlani.Text;
		comOdemeAlaniKod2.Text = comOdemeAlaniKod.Text;
		comProjeOzelAlani2.Text = comProjeOzelAlani.Text;
		comProjeOzelKod2.Text = comProjeOzelKod.Text;
		comOdemeAlaniOzelKod2.Text = comOdemeAlaniOzelKod.Text;
		comOdemeOzelAlani2.Text = comOdemeOzelAlani.Text;
	}

	/// <summary>
	/// Validates the inputs, then either writes a new entry or reverses the stored one and writes
	/// it again under the same IslemNo. Each type branch builds the register row and the
	/// counterpart row, moves the matching Bakiye values, shows a confirmation and closes the form.
	/// The shared tail refreshes the opener, adds the optional project row and resets the inputs.
	/// </summary>
	private void bEkle_Click(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		// A project name without an item is refused. An item without a project name passes this
		// check, and a completely empty project area just means no project row is written.
		if (comProjeOzelAlani.Text != "" && comOdemeOzelAlani.Text == "")
		{
			MessageBox.Show("Proje Alanı Tamamlanmalı veya Tamamen Boş Bırakılmalıdır.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		else if (lDuzenle.Text != "Düzenleniyor")
		{
			// Every row written below, the project row included, carries this one number, which is
			// how Load and islemsil find the rows of an entry again.
			int? islemNo = IslemNoUretici.YeniNumaraAl();
			// The two list forms are found by name; the tail calls bYenile on one of them, chosen
			// by lkasadefter, so that form must be open or the call throws NullReferenceException.
			KasalarIslem kasalarIslem = (KasalarIslem)System.Windows.Forms.Application.OpenForms["KasalarIslem"];
			KasaDefteri kasaDefteri = (KasaDefteri)System.Windows.Forms.Application.OpenForms["KasaDefteri"];
			// Only the exact texts "", "0" and "," are rejected as an amount, together with an
			// empty type; a value such as "0,5" or "12,50" goes through to the branches.
			if (cmbOdemeTuru.Text != "" && tNakit.Text != "0" && tNakit.Text != "" && tNakit.Text != ",")
			{
				// Cari entries write the account row first and add the register row only when
				// lKasaNo is filled; every other type writes the register row first.
				if (cmbOdemeTuru.Text == "Kasa-Cari İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						CariBakiye cariBakiye = new CariBakiye();
						cariBakiye.IslemNo = islemNo;
						cariBakiye.CariNo = int.Parse(comOdemeAlaniKod.Text);
						cariBakiye.CariAd = comOdemeAlani.Text;
						cariBakiye.IslemTuru = cmbOdemeTuru.Text;
						if (gelirgider == "Kasa Giren")
						{
							// Incoming cash is an Alacaklar on the account and raises its Bakiye:
							// 500 into the register with the account at 1000 gives Alacaklar 500
							// and Bakiye 1500. The outgoing side writes Borclar and lowers it by
							// the same amount.
							cariBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							cariBakiye.Borclar = 0.0;
							cariBakiye.Bakiye = 0.0;
							// Any followed by SingleOrDefault means the balance moves only when
							// the account exists; SingleOrDefault throws InvalidOperationException
							// if two Cariler rows share the code.
							if (_db.Cariler.Any((Cariler a) => a.CariNo == comOdemeAlaniKod.Text))
							{
								Cariler cariler = _db.Cariler.Where((Cariler a) => a.CariNo == comOdemeAlaniKod.Text).SingleOrDefault();
								cariler.Bakiye = cariler.Bakiye + cariBakiye.Alacaklar;
								// Every SaveChanges commits on its own, so an exception further on
								// leaves the balances and rows saved so far in the database.
								_db.SaveChanges();
							}
						}
						else
						{
							cariBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							cariBakiye.Alacaklar = 0.0;
							cariBakiye.Bakiye = 0.0;
							if (_db.Cariler.Any((Cariler a) => a.CariNo == comOdemeAlaniKod.Text))
							{
								Cariler cariler = _db.Cariler.Where((Cariler a) => a.CariNo == comOdemeAlaniKod.Text).SingleOrDefault();
								cariler.Bakiye = cariler.Bakiye - cariBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						// Counterpart rows carry the register name in front of the user's
						// description, so the account's history shows which register the money
						// went through.
						cariBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						cariBakiye.Tarih = dtTarih.Value;
						cariBakiye.Kullanici = lKullanici.Text;
						_db.CariBakiye.Add(cariBakiye);
						_db.SaveChanges();
						if (!(lKasaNo.Text == ""))
						{
							KasaIslem kasaIslem = new KasaIslem();
							kasaIslem.IslemNo = islemNo;
							kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
							kasaIslem.KasaNo = lKasaNo.Text;
							kasaIslem.KasaAd = lKasa.Text;
							kasaIslem.Aciklama = tAciklama.Text;
							// Incoming entries add the amount to the register's Bakiye and store
							// it as Giren; outgoing ones subtract it and store it as Cikan, the
							// other column being 0.
							if (gelirgider == "Kasa Giren")
							{
								kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
								kasaIslem.Cikan = 0.0;
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
									_db.SaveChanges();
								}
							}
							else
							{
								kasaIslem.Giren = 0.0;
								kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
									_db.SaveChanges();
								}
							}
							kasaIslem.Kullanici = lKullanici.Text;
							kasaIslem.Tarih = dtTarih.Value;
							_db.KasaIslem.Add(kasaIslem);
							_db.SaveChanges();
							MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						// The offer to open the account's movements needs a non-blank register
						// number; CariIslem is shown modally over this form and disposed by the
						// using block before Close runs.
						if (!string.IsNullOrWhiteSpace(lKasaNo.Text) && MessageBox.Show(comOdemeAlani.Text + " hesabının hareketlerini kontrol etmek ister misiniz?", "TalneVel - İşlem Kontrolü", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							using (CariIslem cariIslem = new CariIslem())
							{
								cariIslem.AcilacakCariNo = comOdemeAlaniKod.Text;
								cariIslem.AcilacakKullanici = lKullanici.Text;
								cariIslem.ShowDialog(this);
							}
						}
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Banka İşlemi")
				{
					// Bank entries write the register row first, then the bank row, each followed
					// by its own balance change.
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						BankaBakiye bankaBakiye = new BankaBakiye();
						bankaBakiye.IslemNo = islemNo;
						bankaBakiye.BankaNo = int.Parse(comOdemeAlaniKod.Text);
						bankaBakiye.BankaAd = comOdemeAlani.Text;
						bankaBakiye.IslemTuru = cmbOdemeTuru.Text;
						// The bank side mirrors the register: money coming into the register is a
						// Borclar on the bank and lowers its Bakiye. Moving 500 in with the bank
						// at 2000 raises the register by 500 and leaves the bank at 1500; an
						// outgoing entry writes Alacaklar and raises the bank.
						if (gelirgider == "Kasa Giren")
						{
							bankaBakiye.Alacaklar = 0.0;
							bankaBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(comOdemeAlaniBakiye.Text);
							if (_db.Bankalar.Any((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text))
							{
								Bankalar bankalar = _db.Bankalar.Where((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text).SingleOrDefault();
								bankalar.Bakiye = bankalar.Bakiye - bankaBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						else
						{
							bankaBakiye.Borclar = 0.0;
							bankaBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(comOdemeAlaniBakiye.Text);
							if (_db.Bankalar.Any((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text))
							{
								Bankalar bankalar = _db.Bankalar.Where((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text).SingleOrDefault();
								bankalar.Bakiye = bankalar.Bakiye + bankaBakiye.Alacaklar;
								_db.SaveChanges();
							}
						}
						bankaBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						bankaBakiye.Tarih = dtTarih.Value;
						bankaBakiye.Kullanici = lKullanici.Text;
						_db.BankaBakiye.Add(bankaBakiye);
						_db.SaveChanges();
						MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Unlike the Cari branch, the bank movements dialog is offered whatever
						// lKasaNo holds.
						if (MessageBox.Show(comOdemeAlani.Text + " hesabının hareketlerini kontrol etmek ister misiniz?", "TalneVel - İşlem Kontrolü", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							using (BankaIslem bankaIslem = new BankaIslem())
							{
								bankaIslem.AcilacakBankaNo = comOdemeAlaniKod.Text;
								bankaIslem.AcilacakKullanici = lKullanici.Text;
								bankaIslem.ShowDialog(this);
							}
						}
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Kart İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						KKBakiye kKBakiye = new KKBakiye();
						kKBakiye.IslemNo = islemNo;
						kKBakiye.KartKodNo = int.Parse(comOdemeAlaniKod.Text);
						kKBakiye.KartAd = comOdemeAlani.Text;
						kKBakiye.IslemTuru = cmbOdemeTuru.Text;
						// Cards follow the bank rule: an incoming entry is a Borclar that lowers
						// KKartlar.Bakiye, an outgoing one an Alacaklar that raises it by the same
						// amount.
						if (gelirgider == "Kasa Giren")
						{
							kKBakiye.Alacaklar = 0.0;
							kKBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							if (_db.KKartlar.Any((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text))
							{
								KKartlar kKartlar = _db.KKartlar.Where((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text).SingleOrDefault();
								kKartlar.Bakiye = kKartlar.Bakiye - kKBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						else
						{
							kKBakiye.Borclar = 0.0;
							kKBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							if (_db.KKartlar.Any((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text))
							{
								KKartlar kKartlar = _db.KKartlar.Where((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text).SingleOrDefault();
								kKartlar.Bakiye = kKartlar.Bakiye + kKBakiye.Alacaklar;
								_db.SaveChanges();
							}
						}
						kKBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						kKBakiye.Tarih = dtTarih.Value;
						kKBakiye.Kullanici = lKullanici.Text;
						_db.KKBakiye.Add(kKBakiye);
						_db.SaveChanges();
						MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						if (MessageBox.Show(comOdemeAlani.Text + " kartının hareketlerini kontrol etmek ister misiniz?", "TalneVel - İşlem Kontrolü", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							using (KKIslem kKIslem = new KKIslem())
							{
								kKIslem.AcilacakKartNo = comOdemeAlaniKod.Text;
								kKIslem.AcilacakKullanici = lKullanici.Text;
								kKIslem.ShowDialog(this);
							}
						}
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Personel İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						PersBakiye persBakiye = new PersBakiye();
						persBakiye.IslemNo = islemNo;
						persBakiye.PersNo = int.Parse(comOdemeAlaniKod.Text);
						persBakiye.PersAd = comOdemeAlani.Text;
						persBakiye.IslemTuru = cmbOdemeTuru.Text;
						// Staff follow the account rule instead: an incoming entry is an Alacaklar
						// that raises Personeller.Bakiye, an outgoing one a Borclar that lowers
						// it.
						if (gelirgider == "Kasa Giren")
						{
							persBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							persBakiye.Borclar = 0.0;
							if (_db.Personeller.Any((Personeller a) => a.PersNo == comOdemeAlaniKod.Text))
							{
								Personeller personeller = _db.Personeller.Where((Personeller a) => a.PersNo == comOdemeAlaniKod.Text).SingleOrDefault();
								personeller.Bakiye = personeller.Bakiye + persBakiye.Alacaklar;
								_db.SaveChanges();
							}
						}
						else
						{
							persBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							persBakiye.Alacaklar = 0.0;
							if (_db.Personeller.Any((Personeller a) => a.PersNo == comOdemeAlaniKod.Text))
							{
								Personeller personeller = _db.Personeller.Where((Personeller a) => a.PersNo == comOdemeAlaniKod.Text).SingleOrDefault();
								personeller.Bakiye = personeller.Bakiye - persBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						persBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						persBakiye.Tarih = dtTarih.Value;
						persBakiye.Kullanici = lKullanici.Text;
						_db.PersBakiye.Add(persBakiye);
						_db.SaveChanges();
						MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						if (MessageBox.Show(comOdemeAlani.Text + " personelinin hareketlerini kontrol etmek ister misiniz?", "TalneVel - İşlem Kontrolü", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							using (PersIslem persIslem = new PersIslem())
							{
								persIslem.AcilacakPersonelNo = comOdemeAlaniKod.Text;
								persIslem.AcilacakKullanici = lKullanici.Text;
								persIslem.ShowDialog(this);
							}
						}
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasalar Arası İşlem")
				{
					// The counterpart register must differ from this one; the test compares the
					// two register numbers as text, so "5" and "05" count as different.
					if (!(lKasaNo.Text == comOdemeAlaniKod.Text))
					{
						if (!(tNakit.Text == ""))
						{
							// A transfer writes two KasaIslem rows under one IslemNo: this
							// register's row and the other register's row with the opposite
							// direction, both with the same OdemeSekli.
							KasaIslem kasaIslem = new KasaIslem();
							kasaIslem.IslemNo = islemNo;
							kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
							kasaIslem.KasaNo = lKasaNo.Text;
							kasaIslem.KasaAd = lKasa.Text;
							kasaIslem.Aciklama = tAciklama.Text;
							if (gelirgider == "Kasa Giren")
							{
								kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
								kasaIslem.Cikan = 0.0;
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
									_db.SaveChanges();
								}
							}
							else
							{
								kasaIslem.Giren = 0.0;
								kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
									_db.SaveChanges();
								}
							}
							kasaIslem.Kullanici = lKullanici.Text;
							kasaIslem.Tarih = dtTarih.Value;
							_db.KasaIslem.Add(kasaIslem);
							_db.SaveChanges();
							KasaIslem karsiKasaIslem = new KasaIslem();
							karsiKasaIslem.IslemNo = islemNo;
							karsiKasaIslem.OdemeSekli = cmbOdemeTuru.Text;
							karsiKasaIslem.KasaNo = comOdemeAlaniKod.Text;
							karsiKasaIslem.KasaAd = comOdemeAlani.Text;
							karsiKasaIslem.Aciklama = tAciklama.Text;
							// The other register gets the mirror movement. For 300 coming into
							// register A from register B, A's row has Giren 300 and A rises by
							// 300, while B's row has Cikan 300 and B falls by 300, so the total
							// over both registers stays the same.
							if (gelirgider == "Kasa Giren")
							{
								karsiKasaIslem.Giren = 0.0;
								karsiKasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text))
								{
									Kasalar karsiKasa = _db.Kasalar.Where((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text).SingleOrDefault();
									karsiKasa.Bakiye = karsiKasa.Bakiye - karsiKasaIslem.Cikan;
									_db.SaveChanges();
								}
							}
							else
							{
								karsiKasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
								karsiKasaIslem.Cikan = 0.0;
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text))
								{
									Kasalar karsiKasa = _db.Kasalar.Where((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text).SingleOrDefault();
									karsiKasa.Bakiye = karsiKasa.Bakiye + karsiKasaIslem.Giren;
									_db.SaveChanges();
								}
							}
							karsiKasaIslem.Kullanici = lKullanici.Text;
							karsiKasaIslem.Tarih = dtTarih.Value;
							_db.KasaIslem.Add(karsiKasaIslem);
							_db.SaveChanges();
							MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							Close();
						}
					}
					else
					{
						MessageBox.Show("Kasalar Farklı Olmalıdır...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						comOdemeAlaniKod.Text = "";
						comOdemeAlani.Text = "";
						// Nothing was written, so no project row is written either.
						return;
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Anakasa İşlemi")
				{
					// Main-register entries write the register row into _db and a summary row into
					// a separate context.
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						// The IslemOzet row goes through a second, short-lived context disposed by
						// the using block; its SaveChanges covers only this row and none of _db's
						// tracked changes.
						using (BarkodDbEntities2 anakasaDb = AppCtx.NewDb())
						{
							IslemOzet islemOzet = new IslemOzet();
							islemOzet.IslemNo = islemNo;
							islemOzet.Iade = false;
							islemOzet.OdemeSekli = cmbOdemeTuru.Text;
							islemOzet.Nakit = Islemler.DoubleYap(tNakit.Text);
							// Gelir and Gider are set as opposites from gelirgider: an incoming
							// register entry gives Gelir false and Gider true, an outgoing one the
							// reverse. Nakit carries the whole amount while Kart and
							// AlisFiyatToplam are 0.
							islemOzet.Gelir = gelirgider == "Kasa Giren" ? false : true;
							islemOzet.Gider = gelirgider == "Kasa Giren" ? true : false;
							islemOzet.Kart = 0.0;
							islemOzet.AlisFiyatToplam = 0.0;
							islemOzet.Aciklama = lKasa.Text + " - " + tAciklama.Text;
							islemOzet.Tarih = dtTarih.Value;
							islemOzet.Kullanici = lKullanici.Text;
							anakasaDb.IslemOzet.Add(islemOzet);
							anakasaDb.SaveChanges();
							MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Muhtelif İşlemler" && tNakit.Text != "")
				{
					KasaIslem kasaIslem = new KasaIslem();
					kasaIslem.IslemNo = islemNo;
					kasaIslem.OdemeSekli = comOdemeAlani.Text;
					kasaIslem.KasaNo = lKasaNo.Text;
					kasaIslem.KasaAd = lKasa.Text;
					kasaIslem.Aciklama = tAciklama.Text;
					if (gelirgider == "Kasa Giren")
					{
						kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
						kasaIslem.Cikan = 0.0;
						if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
						{
							Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
							kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
							_db.SaveChanges();
						}
					}
					else
					{
						kasaIslem.Giren = 0.0;
						kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
						if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
						{
							Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
							kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
							_db.SaveChanges();
						}
					}
					kasaIslem.Kullanici = lKullanici.Text;
					kasaIslem.Tarih = dtTarih.Value;
					_db.KasaIslem.Add(kasaIslem);
					_db.SaveChanges();
					MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					Close();
				}
				_ = (fCari)System.Windows.Forms.Application.OpenForms["fCari"];
				// The refresh runs after any branch that reached this point, so the opener's list
				// shows the new rows even though this form has already been asked to close.
				if (lkasadefter.Text == "2")
				{
					kasaDefteri.bYenile.PerformClick();
				}
				else
				{
					kasalarIslem.bYenile.PerformClick();
				}
				// Written only when a project item code is set. Incoming entries add a
				// ProjeGelirBakiye row and raise ProjeGelir.Bakiye; outgoing ones add a
				// ProjeGiderBakiye row and lower ProjeGider.Bakiye, so an expense of 250 takes an
				// item at 1000 to 750. ProjeBakiyeleriniGeriAl undoes exactly these moves.
				if (comOdemeAlaniOzelKod.Text != "")
				{
					if (gelirgider == "Kasa Giren")
					{
						ProjeGelirBakiye projeGelirBakiye = new ProjeGelirBakiye();
						projeGelirBakiye.IslemNo = islemNo;
						projeGelirBakiye.ProjeGelirNo = int.Parse(comOdemeAlaniOzelKod.Text);
						projeGelirBakiye.ProjeGelirAd = comOdemeOzelAlani.Text;
						// The project code is kept as text in ProjeNo, while the item code is
						// parsed into an int and compared as text when the item's balance is
						// looked up.
						projeGelirBakiye.ProjeNo = comProjeOzelKod.Text;
						projeGelirBakiye.ProjeAd = comProjeOzelAlani.Text;
						projeGelirBakiye.IslemTuru = cmbOdemeTuru.Text;
						projeGelirBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
						projeGelirBakiye.Borclar = 0.0;
						if (_db.ProjeGelir.Any((ProjeGelir a) => a.ProjeGelirNo == comOdemeAlaniOzelKod.Text))
						{
							ProjeGelir projeGelir = _db.ProjeGelir.Where((ProjeGelir a) => a.ProjeGelirNo == comOdemeAlaniOzelKod.Text).SingleOrDefault();
							projeGelir.Bakiye = projeGelir.Bakiye + projeGelirBakiye.Alacaklar;
							_db.SaveChanges();
						}
						projeGelirBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						projeGelirBakiye.Tarih = dtTarih.Value;
						projeGelirBakiye.Kullanici = lKullanici.Text;
						_db.ProjeGelirBakiye.Add(projeGelirBakiye);
						_db.SaveChanges();
						Close();
					}
					else
					{
						ProjeGiderBakiye projeGiderBakiye = new ProjeGiderBakiye();
						projeGiderBakiye.IslemNo = islemNo;
						projeGiderBakiye.ProjeGiderNo = int.Parse(comOdemeAlaniOzelKod.Text);
						projeGiderBakiye.ProjeGiderAd = comOdemeOzelAlani.Text;
						projeGiderBakiye.ProjeNo = comProjeOzelKod.Text;
						projeGiderBakiye.ProjeAd = comProjeOzelAlani.Text;
						projeGiderBakiye.IslemTuru = cmbOdemeTuru.Text;
						projeGiderBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
						projeGiderBakiye.Alacaklar = 0.0;
						if (_db.ProjeGider.Any((ProjeGider a) => a.ProjeGiderNo == comOdemeAlaniOzelKod.Text))
						{
							ProjeGider projeGider = _db.ProjeGider.Where((ProjeGider a) => a.ProjeGiderNo == comOdemeAlaniOzelKod.Text).SingleOrDefault();
							projeGider.Bakiye = projeGider.Bakiye - projeGiderBakiye.Borclar;
							_db.SaveChanges();
						}
						projeGiderBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						projeGiderBakiye.Tarih = dtTarih.Value;
						projeGiderBakiye.Kullanici = lKullanici.Text;
						_db.ProjeGiderBakiye.Add(projeGiderBakiye);
						_db.SaveChanges();
						Close();
					}
				}
				// Setting the amount back to "0" means a repeated click fails the amount check
				// until a new amount is entered.
				tNakit.Text = "0";
				tAciklama.Clear();
				cmbOdemeTuru.Text = "";
			}
			else
			{
				// Reached when the type is empty or the amount is "", "0" or ","; nothing has been
				// written at this point.
				MessageBox.Show("İlgili Alanları Doldurunuz...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		else
		{
			// The original entry is reversed and deleted before anything is written again. The
			// order matters: islemsil removes rows by IslemNo, and for "Kasalar Arası İşlem" it
			// removes every KasaIslem with that number. If the new rows were written first, they
			// would be deleted along with the old ones. It runs only when the entry is written again
			// below: with no type or amount, or a transfer to the same register, the original stays.
			bool tutarVar = cmbOdemeTuru.Text != "" && tNakit.Text != "0" && tNakit.Text != "" && tNakit.Text != ",";
			if (tutarVar && !(cmbOdemeTuru.Text == "Kasalar Arası İşlem" && lKasaNo.Text == comOdemeAlaniKod.Text))
			{
				islemsil();
			}
			// The stored number is reused, so the rewritten rows keep the IslemNo that Load,
			// islemsil and any later edit look them up by.
			int? islemNo = int.Parse(lIslemno.Text);
			KasalarIslem kasalarIslem = (KasalarIslem)System.Windows.Forms.Application.OpenForms["KasalarIslem"];
			KasaDefteri kasaDefteri = (KasaDefteri)System.Windows.Forms.Application.OpenForms["KasaDefteri"];
			// The edit branches write the same rows and balances as a new entry; they differ only
			// in offering no dialog to open the counterpart's movements afterwards.
			if (tutarVar)
			{
				if (cmbOdemeTuru.Text == "Kasa-Cari İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						CariBakiye cariBakiye = new CariBakiye();
						cariBakiye.IslemNo = islemNo;
						cariBakiye.CariNo = int.Parse(comOdemeAlaniKod.Text);
						cariBakiye.CariAd = comOdemeAlani.Text;
						cariBakiye.IslemTuru = cmbOdemeTuru.Text;
						if (gelirgider == "Kasa Giren")
						{
							cariBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							cariBakiye.Borclar = 0.0;
							cariBakiye.Bakiye = 0.0;
							if (_db.Cariler.Any((Cariler a) => a.CariNo == comOdemeAlaniKod.Text))
							{
								Cariler cariler = _db.Cariler.Where((Cariler a) => a.CariNo == comOdemeAlaniKod.Text).SingleOrDefault();
								cariler.Bakiye = cariler.Bakiye + cariBakiye.Alacaklar;
								_db.SaveChanges();
							}
						}
						else
						{
							cariBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							cariBakiye.Alacaklar = 0.0;
							cariBakiye.Bakiye = 0.0;
							if (_db.Cariler.Any((Cariler a) => a.CariNo == comOdemeAlaniKod.Text))
							{
								Cariler cariler = _db.Cariler.Where((Cariler a) => a.CariNo == comOdemeAlaniKod.Text).SingleOrDefault();
								cariler.Bakiye = cariler.Bakiye - cariBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						cariBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						cariBakiye.Tarih = dtTarih.Value;
						cariBakiye.Kullanici = lKullanici.Text;
						_db.CariBakiye.Add(cariBakiye);
						_db.SaveChanges();
						if (!(lKasaNo.Text == ""))
						{
							KasaIslem kasaIslem = new KasaIslem();
							kasaIslem.IslemNo = islemNo;
							kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
							kasaIslem.KasaNo = lKasaNo.Text;
							kasaIslem.KasaAd = lKasa.Text;
							kasaIslem.Aciklama = tAciklama.Text;
							if (gelirgider == "Kasa Giren")
							{
								kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
								kasaIslem.Cikan = 0.0;
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
									_db.SaveChanges();
								}
							}
							else
							{
								kasaIslem.Giren = 0.0;
								kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
									_db.SaveChanges();
								}
							}
							kasaIslem.Kullanici = lKullanici.Text;
							kasaIslem.Tarih = dtTarih.Value;
							_db.KasaIslem.Add(kasaIslem);
							_db.SaveChanges();
							MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Banka İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						BankaBakiye bankaBakiye = new BankaBakiye();
						bankaBakiye.IslemNo = islemNo;
						bankaBakiye.BankaNo = int.Parse(comOdemeAlaniKod.Text);
						bankaBakiye.BankaAd = comOdemeAlani.Text;
						bankaBakiye.IslemTuru = cmbOdemeTuru.Text;
						if (gelirgider == "Kasa Giren")
						{
							bankaBakiye.Alacaklar = 0.0;
							bankaBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(comOdemeAlaniBakiye.Text);
							if (_db.Bankalar.Any((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text))
							{
								Bankalar bankalar = _db.Bankalar.Where((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text).SingleOrDefault();
								bankalar.Bakiye = bankalar.Bakiye - bankaBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						else
						{
							bankaBakiye.Borclar = 0.0;
							bankaBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(tNakit.Text);
							Islemler.DoubleYap(comOdemeAlaniBakiye.Text);
							if (_db.Bankalar.Any((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text))
							{
								Bankalar bankalar = _db.Bankalar.Where((Bankalar a) => a.BankaNo == comOdemeAlaniKod.Text).SingleOrDefault();
								bankalar.Bakiye = bankalar.Bakiye + bankaBakiye.Alacaklar;
								_db.SaveChanges();
							}
						}
						bankaBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						bankaBakiye.Tarih = dtTarih.Value;
						bankaBakiye.Kullanici = lKullanici.Text;
						_db.BankaBakiye.Add(bankaBakiye);
						_db.SaveChanges();
						MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Kart İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						KKBakiye kKBakiye = new KKBakiye();
						kKBakiye.IslemNo = islemNo;
						kKBakiye.KartKodNo = int.Parse(comOdemeAlaniKod.Text);
						kKBakiye.KartAd = comOdemeAlani.Text;
						kKBakiye.IslemTuru = cmbOdemeTuru.Text;
						if (gelirgider == "Kasa Giren")
						{
							kKBakiye.Alacaklar = 0.0;
							kKBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							if (_db.KKartlar.Any((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text))
							{
								KKartlar kKartlar = _db.KKartlar.Where((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text).SingleOrDefault();
								kKartlar.Bakiye = kKartlar.Bakiye - kKBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						else
						{
							kKBakiye.Borclar = 0.0;
							kKBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							if (_db.KKartlar.Any((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text))
							{
								KKartlar kKartlar = _db.KKartlar.Where((KKartlar a) => a.KKartKodNo == comOdemeAlaniKod.Text).SingleOrDefault();
								kKartlar.Bakiye = kKartlar.Bakiye + kKBakiye.Alacaklar;
								_db.SaveChanges();
							}
						}
						kKBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						kKBakiye.Tarih = dtTarih.Value;
						kKBakiye.Kullanici = lKullanici.Text;
						_db.KKBakiye.Add(kKBakiye);
						_db.SaveChanges();
						MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Personel İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						PersBakiye persBakiye = new PersBakiye();
						persBakiye.IslemNo = islemNo;
						persBakiye.PersNo = int.Parse(comOdemeAlaniKod.Text);
						persBakiye.PersAd = comOdemeAlani.Text;
						persBakiye.IslemTuru = cmbOdemeTuru.Text;
						if (gelirgider == "Kasa Giren")
						{
							persBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
							persBakiye.Borclar = 0.0;
							if (_db.Personeller.Any((Personeller a) => a.PersNo == comOdemeAlaniKod.Text))
							{
								Personeller personeller = _db.Personeller.Where((Personeller a) => a.PersNo == comOdemeAlaniKod.Text).SingleOrDefault();
								personeller.Bakiye = personeller.Bakiye + persBakiye.Alacaklar;
								_db.SaveChanges();
							}
						}
						else
						{
							persBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
							persBakiye.Alacaklar = 0.0;
							if (_db.Personeller.Any((Personeller a) => a.PersNo == comOdemeAlaniKod.Text))
							{
								Personeller personeller = _db.Personeller.Where((Personeller a) => a.PersNo == comOdemeAlaniKod.Text).SingleOrDefault();
								personeller.Bakiye = personeller.Bakiye - persBakiye.Borclar;
								_db.SaveChanges();
							}
						}
						persBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						persBakiye.Tarih = dtTarih.Value;
						persBakiye.Kullanici = lKullanici.Text;
						_db.PersBakiye.Add(persBakiye);
						_db.SaveChanges();
						MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Kasalar Arası İşlem")
				{
					if (!(lKasaNo.Text == comOdemeAlaniKod.Text))
					{
						if (!(tNakit.Text == ""))
						{
							KasaIslem kasaIslem = new KasaIslem();
							kasaIslem.IslemNo = islemNo;
							kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
							kasaIslem.KasaNo = lKasaNo.Text;
							kasaIslem.KasaAd = lKasa.Text;
							kasaIslem.Aciklama = tAciklama.Text;
							if (gelirgider == "Kasa Giren")
							{
								kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
								kasaIslem.Cikan = 0.0;
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
									_db.SaveChanges();
								}
							}
							else
							{
								kasaIslem.Giren = 0.0;
								kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
								{
									Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
									kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
									_db.SaveChanges();
								}
							}
							kasaIslem.Kullanici = lKullanici.Text;
							kasaIslem.Tarih = dtTarih.Value;
							_db.KasaIslem.Add(kasaIslem);
							_db.SaveChanges();
							KasaIslem karsiKasaIslem = new KasaIslem();
							karsiKasaIslem.IslemNo = islemNo;
							karsiKasaIslem.OdemeSekli = cmbOdemeTuru.Text;
							karsiKasaIslem.KasaNo = comOdemeAlaniKod.Text;
							karsiKasaIslem.KasaAd = comOdemeAlani.Text;
							karsiKasaIslem.Aciklama = tAciklama.Text;
							if (gelirgider == "Kasa Giren")
							{
								karsiKasaIslem.Giren = 0.0;
								karsiKasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text))
								{
									Kasalar karsiKasa = _db.Kasalar.Where((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text).SingleOrDefault();
									karsiKasa.Bakiye = karsiKasa.Bakiye - karsiKasaIslem.Cikan;
									_db.SaveChanges();
								}
							}
							else
							{
								karsiKasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
								karsiKasaIslem.Cikan = 0.0;
								if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text))
								{
									Kasalar karsiKasa = _db.Kasalar.Where((Kasalar a) => a.KasaNo == comOdemeAlaniKod.Text).SingleOrDefault();
									karsiKasa.Bakiye = karsiKasa.Bakiye + karsiKasaIslem.Giren;
									_db.SaveChanges();
								}
							}
							karsiKasaIslem.Kullanici = lKullanici.Text;
							karsiKasaIslem.Tarih = dtTarih.Value;
							_db.KasaIslem.Add(karsiKasaIslem);
							_db.SaveChanges();
							MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							Close();
						}
					}
					else
					{
						MessageBox.Show("Kasalar Farklı Olmalıdır...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						comOdemeAlaniKod.Text = "";
						comOdemeAlani.Text = "";
						// Nothing was written, so no project row is written either.
						return;
					}
				}
				else if (cmbOdemeTuru.Text == "Kasa-Anakasa İşlemi")
				{
					if (!(tNakit.Text == ""))
					{
						KasaIslem kasaIslem = new KasaIslem();
						kasaIslem.IslemNo = islemNo;
						kasaIslem.OdemeSekli = cmbOdemeTuru.Text;
						kasaIslem.KasaNo = lKasaNo.Text;
						kasaIslem.KasaAd = lKasa.Text;
						kasaIslem.Aciklama = tAciklama.Text;
						if (gelirgider == "Kasa Giren")
						{
							kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
							kasaIslem.Cikan = 0.0;
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
								_db.SaveChanges();
							}
						}
						else
						{
							kasaIslem.Giren = 0.0;
							kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
							if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
							{
								Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
								kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
								_db.SaveChanges();
							}
						}
						kasaIslem.Kullanici = lKullanici.Text;
						kasaIslem.Tarih = dtTarih.Value;
						_db.KasaIslem.Add(kasaIslem);
						_db.SaveChanges();
						using (BarkodDbEntities2 anakasaDb = AppCtx.NewDb())
						{
							IslemOzet islemOzet = new IslemOzet();
							islemOzet.IslemNo = islemNo;
							islemOzet.Iade = false;
							islemOzet.OdemeSekli = cmbOdemeTuru.Text;
							islemOzet.Nakit = Islemler.DoubleYap(tNakit.Text);
							islemOzet.Gelir = gelirgider == "Kasa Giren" ? false : true;
							islemOzet.Gider = gelirgider == "Kasa Giren" ? true : false;
							islemOzet.Kart = 0.0;
							islemOzet.AlisFiyatToplam = 0.0;
							islemOzet.Aciklama = lKasa.Text + " - " + tAciklama.Text;
							islemOzet.Tarih = dtTarih.Value;
							islemOzet.Kullanici = lKullanici.Text;
							anakasaDb.IslemOzet.Add(islemOzet);
							anakasaDb.SaveChanges();
							MessageBox.Show(gelirgider + " İşlemi Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						Close();
					}
				}
				else if (cmbOdemeTuru.Text == "Muhtelif İşlemler" && tNakit.Text != "")
				{
					KasaIslem kasaIslem = new KasaIslem();
					kasaIslem.IslemNo = islemNo;
					kasaIslem.OdemeSekli = comOdemeAlani.Text;
					kasaIslem.KasaNo = lKasaNo.Text;
					kasaIslem.KasaAd = lKasa.Text;
					kasaIslem.Aciklama = tAciklama.Text;
					if (gelirgider == "Kasa Giren")
					{
						kasaIslem.Giren = Islemler.DoubleYap(tNakit.Text);
						kasaIslem.Cikan = 0.0;
						if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
						{
							Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
							kasalar.Bakiye = kasalar.Bakiye + kasaIslem.Giren;
							_db.SaveChanges();
						}
					}
					else
					{
						kasaIslem.Giren = 0.0;
						kasaIslem.Cikan = Islemler.DoubleYap(tNakit.Text);
						if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == lKasaNo.Text))
						{
							Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == lKasaNo.Text).SingleOrDefault();
							kasalar.Bakiye = kasalar.Bakiye - kasaIslem.Cikan;
							_db.SaveChanges();
						}
					}
					kasaIslem.Kullanici = lKullanici.Text;
					kasaIslem.Tarih = dtTarih.Value;
					_db.KasaIslem.Add(kasaIslem);
					_db.SaveChanges();
					MessageBox.Show(gelirgider + " Muhtelif İşlem Kaydedildi", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					Close();
				}
				_ = (fCari)System.Windows.Forms.Application.OpenForms["fCari"];
				if (lkasadefter.Text == "2")
				{
					kasaDefteri.bYenile.PerformClick();
				}
				else
				{
					kasalarIslem.bYenile.PerformClick();
				}
				// islemsil has already removed the old project rows, so this writes the only
				// project row for the number; detaching the project with rdProjeKapat before
				// saving leaves the entry with none.
				if (comOdemeAlaniOzelKod.Text != "")
				{
					if (gelirgider == "Kasa Giren")
					{
						ProjeGelirBakiye projeGelirBakiye = new ProjeGelirBakiye();
						projeGelirBakiye.IslemNo = islemNo;
						projeGelirBakiye.ProjeGelirNo = int.Parse(comOdemeAlaniOzelKod.Text);
						projeGelirBakiye.ProjeGelirAd = comOdemeOzelAlani.Text;
						projeGelirBakiye.ProjeNo = comProjeOzelKod.Text;
						projeGelirBakiye.ProjeAd = comProjeOzelAlani.Text;
						projeGelirBakiye.IslemTuru = cmbOdemeTuru.Text;
						projeGelirBakiye.Alacaklar = Islemler.DoubleYap(tNakit.Text);
						projeGelirBakiye.Borclar = 0.0;
						if (_db.ProjeGelir.Any((ProjeGelir a) => a.ProjeGelirNo == comOdemeAlaniOzelKod.Text))
						{
							ProjeGelir projeGelir = _db.ProjeGelir.Where((ProjeGelir a) => a.ProjeGelirNo == comOdemeAlaniOzelKod.Text).SingleOrDefault();
							projeGelir.Bakiye = projeGelir.Bakiye + projeGelirBakiye.Alacaklar;
							_db.SaveChanges();
						}
						projeGelirBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						projeGelirBakiye.Tarih = dtTarih.Value;
						projeGelirBakiye.Kullanici = lKullanici.Text;
						_db.ProjeGelirBakiye.Add(projeGelirBakiye);
						_db.SaveChanges();
						Close();
					}
					else
					{
						ProjeGiderBakiye projeGiderBakiye = new ProjeGiderBakiye();
						projeGiderBakiye.IslemNo = islemNo;
						projeGiderBakiye.ProjeGiderNo = int.Parse(comOdemeAlaniOzelKod.Text);
						projeGiderBakiye.ProjeGiderAd = comOdemeOzelAlani.Text;
						projeGiderBakiye.ProjeNo = comProjeOzelKod.Text;
						projeGiderBakiye.ProjeAd = comProjeOzelAlani.Text;
						projeGiderBakiye.IslemTuru = cmbOdemeTuru.Text;
						projeGiderBakiye.Borclar = Islemler.DoubleYap(tNakit.Text);
						projeGiderBakiye.Alacaklar = 0.0;
						if (_db.ProjeGider.Any((ProjeGider a) => a.ProjeGiderNo == comOdemeAlaniOzelKod.Text))
						{
							ProjeGider projeGider = _db.ProjeGider.Where((ProjeGider a) => a.ProjeGiderNo == comOdemeAlaniOzelKod.Text).SingleOrDefault();
							projeGider.Bakiye = projeGider.Bakiye - projeGiderBakiye.Borclar;
							_db.SaveChanges();
						}
						projeGiderBakiye.Aciklama = lKasa.Text + " - " + tAciklama.Text;
						projeGiderBakiye.Tarih = dtTarih.Value;
						projeGiderBakiye.Kullanici = lKullanici.Text;
						_db.ProjeGiderBakiye.Add(projeGiderBakiye);
						_db.SaveChanges();
						Close();
					}
				}
				tNakit.Text = "0";
				tAciklama.Clear();
				cmbOdemeTuru.Text = "";
			}
			else
			{
				MessageBox.Show("İlgili Alanları Doldurunuz...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		// The cursor is restored only on paths that reach the end; the same-register transfer
		// return skips this line.
		Cursor.Current = Cursors.Default;
	}

	/// <summary>
	/// Empty handlers stay because InitializeComponent subscribes them; removing one means removing
	/// its subscription there as well.
	/// </summary>
	private void cmbOdemeTuru_TextChanged(object sender, EventArgs e)
	{
	}

	private void cmbOdemeTuru_SelectedIndexChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Clears the inputs and the project selection. The counterpart code and name become empty
	/// instead of the designer's "11"/"Muhtelif", so a counterpart must be picked again before a
	/// Cari, Banka, Kart or Personel entry can be saved, since their code goes through int.Parse.
	/// </summary>
	private void bTemizle_Click(object sender, EventArgs e)
	{
		cmbOdemeTuru.Text = null;
		comOdemeAlaniKod.Text = "";
		comOdemeAlani.Text = "";
		tNakit.Text = "0";
		tAciklama.Text = "";
		comOdemeOzelAlani.Text = "";
		comProjeOzelAlani.Text = "";
		comOdemeAlaniOzelKod.Text = "";
		comProjeOzelKod.Text = "";
	}

	/// <summary>
	/// Opens the project income item form for "Kasa Giren" and the project expense item form
	/// otherwise, handing over the project code and the marker value "1"; both project code and
	/// name must be filled first.
	/// </summary>
	private void bprojeInsaatGiderEkle_Click(object sender, EventArgs e)
	{
		if (comProjeOzelKod.Text != "" && comProjeOzelAlani.Text != "")
		{
			if (gelirgider == "Kasa Giren")
			{
				fProjeInsaatGelirleri fProjeInsaatGelirleri = new fProjeInsaatGelirleri();
				fProjeInsaatGelirleri.lposla.Text = "1";
				fProjeInsaatGelirleri.lProjeKod.Text = comProjeOzelKod.Text;
				fProjeInsaatGelirleri.ShowDialog();
			}
			else
			{
				fProjeInsaatGiderleri fProjeInsaatGiderleri = new fProjeInsaatGiderleri();
				fProjeInsaatGiderleri.lposla.Text = "1";
				fProjeInsaatGiderleri.lProjeKod.Text = comProjeOzelKod.Text;
				fProjeInsaatGiderleri.ShowDialog();
			}
		}
		else
		{
			MessageBox.Show("Lütfen Önce Proje Seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Shows the project picker modally with the marker value "1" in its lposla label.
	/// </summary>
	private void bprojeEkle_Click(object sender, EventArgs e)
	{
		new fProjeSec
		{
			lposla = 
			{
				Text = "1"
			}
		}.ShowDialog();
	}

	private void comOdemeOzelAlani_TextChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Opens the picker that matches the current type, each as a modal dialog carrying its own
	/// marker value in KartBankaSec or lposla. "Kasa-Anakasa İşlemi" has no picker, so for it
	/// nothing opens and the counterpart fields keep their current text.
	/// </summary>
	private void OdemeTuruSecimineGoreFormAc()
	{
		string odemeTuru = cmbOdemeTuru.Text;
		if (odemeTuru == "Kasa-Cari İşlemi")
		{
			// The account picker also receives the user name and shows its button for creating a
			// new account number.
			new fCariSec
			{
				lKullanici =
				{
					Text = lKullanici.Text
				},
				bCariNoOlustur =
				{
					Visible = true
				},
				KartBankaSec =
				{
					Text = "9"
				}
			}.ShowDialog();
		}
		else if (odemeTuru == "Kasa-Banka İşlemi")
		{
			new fSec
			{
				KartBankaSec =
				{
					Text = "7"
				}
			}.ShowDialog();
		}
		else if (odemeTuru == "Kasa-Kart İşlemi")
		{
			new fKartSec
			{
				KartBankaSec =
				{
					Text = "2"
				}
			}.ShowDialog();
		}
		else if (odemeTuru == "Kasa-Personel İşlemi")
		{
			new fPersSec
			{
				lposla =
				{
					Text = "2"
				}
			}.ShowDialog();
		}
		else if (odemeTuru == "Kasalar Arası İşlem")
		{
			// Transfers pick the other register here; that it differs from lKasaNo is checked only
			// when the entry is saved.
			new fKasaSec
			{
				lposla =
				{
					Text = "3"
				}
			}.ShowDialog();
		}
		else if (odemeTuru == "Muhtelif İşlemler")
		{
			new fMuhtelifGider
			{
				lposla =
				{
					Text = "1"
				}
			}.ShowDialog();
		}
	}

	/// <summary>
	/// Runs on a user's choice and also from bAltAc, which reopens the same picker without changing
	/// the type.
	/// </summary>
	private void cmbOdemeTuru_SelectionChangeCommitted(object sender, EventArgs e)
	{
		if (!_formYukleniyor)
		{
			OdemeTuruSecimineGoreFormAc();
		}
	}

	/// <summary>
	/// Undoes what the stored entry did to every balance and deletes its rows, using the snapshot
	/// type in cmbOdemeTuru2 to decide which tables to touch. It works on _db, and bEkle_Click
	/// calls it in edit mode just before the entry is written again.
	/// </summary>
	private void islemsil()
	{
		string odemeTuru = cmbOdemeTuru2.Text;
		string islmno = lIslemno.Text;
		// lKasaIslemId must hold an integer on every path, because it is parsed before the type is
		// checked. int.Parse throws on empty text, even for "Kasalar Arası İşlem", which never
		// uses id.
		int id = int.Parse(lKasaIslemId.Text);
		if (odemeTuru == "Kasalar Arası İşlem")
		{
			// The rows are loaded into the context and the local cache is bound to gridSil; the
			// grid's row count then tells whether any row carries this number.
			_db.KasaIslem.Where((KasaIslem y) => y.IslemNo.ToString() == islmno).Load();
			gridSil.DataSource = _db.KasaIslem.Local.ToBindingList();
			if (gridSil.Rows.Count > 0)
			{
				// Each row is reversed on its own register: Giren is taken off, Cikan added back.
				// For the 300 transfer from B to A, A drops by 300 and B rises by 300, returning
				// both to their earlier balances; a row with both amounts 0 changes nothing.
				foreach (KasaIslem item in _db.KasaIslem.Where((KasaIslem x) => x.IslemNo.ToString() == islmno).ToList())
				{
					string noo = item.KasaNo.ToString();
					double giren = Islemler.DoubleYap(item.Giren.ToString());
					double cikan = Islemler.DoubleYap(item.Cikan.ToString());
					if (giren != 0.0)
					{
						if (_db.Kasalar.Any((Kasalar a) => a.KasaNo == noo))
						{
							Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == noo).SingleOrDefault();
							kasalar.Bakiye = kasalar.Bakiye - giren;
							_db.SaveChanges();
						}
					}
					else if (cikan != 0.0 && _db.Kasalar.Any((Kasalar a) => a.KasaNo == noo))
					{
						Kasalar kasalar = _db.Kasalar.Where((Kasalar a) => a.KasaNo == noo).SingleOrDefault();
						kasalar.Bakiye = kasalar.Bakiye + cikan;
						_db.SaveChanges();
					}
				}
				// Both halves of the transfer go together, since every KasaIslem with the number
				// is removed in one RemoveRange and one save.
				IQueryable<KasaIslem> silinecekler = _db.KasaIslem.Where((KasaIslem x) => x.IslemNo.ToString() == islmno);
				_db.KasaIslem.RemoveRange(silinecekler);
				_db.SaveChanges();
				if (odemeTuru != "Ödeme Listesi")
				{
					MessageBox.Show("İşlem Kasa ve İlgili Alanlarda Düzenleniyor", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			// The project balances are restored before the project rows are deleted, because
			// ProjeBakiyeleriniGeriAl reads those rows to learn the amounts.
			ProjeBakiyeleriniGeriAl(_db, islmno);
			List<ProjeGiderBakiye> projeGiderListesi = _db.ProjeGiderBakiye.Where((ProjeGiderBakiye x) => x.IslemNo.ToString() == islmno).ToList();
			if (projeGiderListesi.Any())
			{
				_db.ProjeGiderBakiye.RemoveRange(projeGiderListesi);
				_db.SaveChanges();
			}
			List<ProjeGelirBakiye> projeGelirListesi = _db.ProjeGelirBakiye.Where((ProjeGelirBakiye x) => x.IslemNo.ToString() == islmno).ToList();
			if (projeGelirListesi.Any())
			{
				_db.ProjeGelirBakiye.RemoveRange(projeGelirListesi);
				_db.SaveChanges();
			}
		}
		else
		{
			// Outside transfers only the single register row whose key is in lKasaIslemId is removed,
			// not every row with the IslemNo. Its amount is undone on its register first, as the
			// transfer branch does, since the save adds the new amount again.
			KasaIslem kasaIslem = _db.KasaIslem.Find(id);
			Kasalar kasa = _db.Kasalar.FirstOrDefault((Kasalar a) => a.KasaNo == kasaIslem.KasaNo);
			// Giren is taken off and Cikan added back, with null counting as 0; a stored Cikan of
			// 200 puts 200 back on the register. If no Kasalar row matches, only the KasaIslem row
			// is removed.
			if (kasa != null) kasa.Bakiye = kasa.Bakiye - kasaIslem.Giren.GetValueOrDefault() + kasaIslem.Cikan.GetValueOrDefault();
			_db.KasaIslem.Remove(kasaIslem);
			_db.SaveChanges();
			_db.KKBakiye.FirstOrDefault((KKBakiye x) => x.IslemNo.ToString() == islmno);
			// Only the first calendar note with this number is removed; it is saved together with
			// anything else still pending in the context.
			TakvimNot takvimNot = _db.TakvimNot.FirstOrDefault((TakvimNot x) => x.IslemNo.ToString() == islmno);
			if (takvimNot != null)
			{
				_db.TakvimNot.Remove(takvimNot);
			}
			_db.SaveChanges();
			MessageBox.Show("İşlem Düzenleniyor", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// The same project reversal as in the transfer branch; after it, each list that has
			// rows is removed and saved on its own.
			ProjeBakiyeleriniGeriAl(_db, islmno);
			List<ProjeGiderBakiye> projeGiderListesi = _db.ProjeGiderBakiye.Where((ProjeGiderBakiye x) => x.IslemNo.ToString() == islmno).ToList();
			if (projeGiderListesi.Any())
			{
				_db.ProjeGiderBakiye.RemoveRange(projeGiderListesi);
				_db.SaveChanges();
			}
			List<ProjeGelirBakiye> projeGelirListesi = _db.ProjeGelirBakiye.Where((ProjeGelirBakiye x) => x.IslemNo.ToString() == islmno).ToList();
			if (projeGelirListesi.Any())
			{
				_db.ProjeGelirBakiye.RemoveRange(projeGelirListesi);
				_db.SaveChanges();
			}
			// Type-specific counterpart rows follow, after the register row is already gone. Types
			// with no branch here, such as miscellaneous items, have no counterpart row to remove.
			if (odemeTuru == "Kasa-Anakasa İşlemi")
			{
				_db.IslemOzet.Where((IslemOzet y) => y.IslemNo.ToString() == islmno).Load();
				// Only the row gridSil reports as current is removed, so a single IslemOzet row
				// goes per call even if several rows share the number.
				gridSil.DataSource = _db.IslemOzet.Local.ToBindingList();
				if (gridSil.Rows.Count > 0)
				{
					int satirId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());
					IslemOzet islemOzet = _db.IslemOzet.Find(satirId);
					_db.IslemOzet.Remove(islemOzet);
					_db.SaveChanges();
				}
			}
			else if (odemeTuru == "Kasa-Cari İşlemi")
			{
				_db.CariBakiye.Where((CariBakiye y) => y.IslemNo.ToString() == islmno).Load();
				gridSil.DataSource = _db.CariBakiye.Local.ToBindingList();
				if (gridSil.Rows.Count > 0)
				{
					// Cells are read as text; a row whose Alacaklar text is not "0" was an
					// incoming entry and its amount is taken off the account, otherwise Borclar is
					// added back. Alacaklar 500 removes the 500 the save added; Borclar 300
					// restores 300.
					string noo = gridSil.CurrentRow.Cells["CariNo"].Value.ToString();
					gridSil.CurrentRow.Cells["CariAd"].Value.ToString();
					string alacak = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
					string borc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
					int satirId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());
					if (alacak != "0")
					{
						if (_db.Cariler.Any((Cariler a) => a.CariNo == noo))
						{
							Cariler cariler = _db.Cariler.Where((Cariler a) => a.CariNo == noo).SingleOrDefault();
							cariler.Bakiye = cariler.Bakiye - Islemler.DoubleYap(alacak);
							_db.SaveChanges();
						}
					}
					else if (_db.Cariler.Any((Cariler a) => a.CariNo == noo))
					{
						Cariler cariler = _db.Cariler.Where((Cariler a) => a.CariNo == noo).SingleOrDefault();
						cariler.Bakiye = cariler.Bakiye + Islemler.DoubleYap(borc);
						_db.SaveChanges();
					}
					// The detail row is removed by the Id read from the grid, after the balance
					// change has been saved.
					CariBakiye cariBakiye = _db.CariBakiye.Find(satirId);
					_db.CariBakiye.Remove(cariBakiye);
					_db.SaveChanges();
				}
			}
			else if (odemeTuru == "Taksitlendirme")
			{
				MessageBox.Show("İşlemin Sadece Kasaya Yansıyan Kısmı Buradan Düzenlenmektedir", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (odemeTuru == "Kasa-Kart İşlemi")
			{
				_db.KKBakiye.Where((KKBakiye y) => y.IslemNo.ToString() == islmno).Load();
				gridSil.DataSource = _db.KKBakiye.Local.ToBindingList();
				if (gridSil.Rows.Count > 0)
				{
					string noo = gridSil.CurrentRow.Cells["KartKodNo"].Value.ToString();
					gridSil.CurrentRow.Cells["KartAd"].Value.ToString();
					string alacak = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
					string borc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
					int satirId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());
					// For cards the save put incoming amounts in Borclar and lowered the card, so
					// an incoming row (Alacaklar "0", Borclar 400) takes the else path and adds
					// 400 back, while an outgoing row with Alacaklar 400 takes 400 off again.
					if (alacak != "0")
					{
						if (_db.KKartlar.Any((KKartlar a) => a.KKartKodNo == noo))
						{
							KKartlar kKartlar = _db.KKartlar.Where((KKartlar a) => a.KKartKodNo == noo).SingleOrDefault();
							kKartlar.Bakiye = kKartlar.Bakiye - Islemler.DoubleYap(alacak);
							_db.SaveChanges();
						}
					}
					else if (_db.KKartlar.Any((KKartlar a) => a.KKartKodNo == noo))
					{
						KKartlar kKartlar = _db.KKartlar.Where((KKartlar a) => a.KKartKodNo == noo).SingleOrDefault();
						kKartlar.Bakiye = kKartlar.Bakiye + Islemler.DoubleYap(borc);
						_db.SaveChanges();
					}
					KKBakiye kKBakiye = _db.KKBakiye.Find(satirId);
					_db.KKBakiye.Remove(kKBakiye);
					_db.SaveChanges();
				}
			}
			else if (odemeTuru.Trim() == "Nakit İşlemi" || odemeTuru.Trim() == "Kart-Nakit İşlemi" || odemeTuru.Trim() == "Nakit İade İşlemi" || odemeTuru.Trim() == "Kart-Nakit İade İşlemi")
			{
				_db.Satis.Where((Satis y) => y.IslemNo.ToString() == islmno).Load();
				gridSil.DataSource = _db.Satis.Local.ToBindingList();
				if (gridSil.Rows.Count > 0)
				{
					int satisId = Convert.ToInt32(gridSil.CurrentRow.Cells["SatisId"].Value.ToString());
					Satis satis = _db.Satis.Find(satisId);
					_db.Satis.Remove(satis);
					_db.SaveChanges();
				}
			}
			else if (odemeTuru == "Kasa-Banka İşlemi")
			{
				_db.BankaBakiye.Where((BankaBakiye y) => y.IslemNo.ToString() == islmno).Load();
				gridSil.DataSource = _db.BankaBakiye.Local.ToBindingList();
				if (gridSil.Rows.Count > 0)
				{
					string noo = gridSil.CurrentRow.Cells["BankaNo"].Value.ToString();
					gridSil.CurrentRow.Cells["BankaAd"].Value.ToString();
					string alacak = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
					string borc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
					int satirId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());
					// Banks use the card rule: an incoming entry was stored as Borclar and lowered
					// the bank, so the else path adds it back, and an Alacaklar row is taken off
					// again.
					if (alacak != "0")
					{
						if (_db.Bankalar.Any((Bankalar a) => a.BankaNo == noo))
						{
							Bankalar bankalar = _db.Bankalar.Where((Bankalar a) => a.BankaNo == noo).SingleOrDefault();
							bankalar.Bakiye = bankalar.Bakiye - Islemler.DoubleYap(alacak);
							_db.SaveChanges();
						}
					}
					else if (_db.Bankalar.Any((Bankalar a) => a.BankaNo == noo))
					{
						Bankalar bankalar = _db.Bankalar.Where((Bankalar a) => a.BankaNo == noo).SingleOrDefault();
						bankalar.Bakiye = bankalar.Bakiye + Islemler.DoubleYap(borc);
						_db.SaveChanges();
					}
					BankaBakiye bankaBakiye = _db.BankaBakiye.Find(satirId);
					_db.BankaBakiye.Remove(bankaBakiye);
					_db.SaveChanges();
				}
			}
			else if (odemeTuru == "Kasa-Personel İşlemi")
			{
				_db.PersBakiye.Where((PersBakiye y) => y.IslemNo.ToString() == islmno).Load();
				gridSil.DataSource = _db.PersBakiye.Local.ToBindingList();
				if (gridSil.Rows.Count > 0)
				{
					string noo = gridSil.CurrentRow.Cells["PersNo"].Value.ToString();
					gridSil.CurrentRow.Cells["PersAd"].Value.ToString();
					string alacak = gridSil.CurrentRow.Cells["Alacaklar"].Value.ToString();
					string borc = gridSil.CurrentRow.Cells["Borclar"].Value.ToString();
					int satirId = Convert.ToInt32(gridSil.CurrentRow.Cells["Id"].Value.ToString());
					// Staff use the account rule: an Alacaklar row had raised the balance and is
					// taken off, otherwise the Borclar amount is added back.
					if (alacak != "0")
					{
						if (_db.Personeller.Any((Personeller a) => a.PersNo == noo))
						{
							Personeller personeller = _db.Personeller.Where((Personeller a) => a.PersNo == noo).SingleOrDefault();
							personeller.Bakiye = personeller.Bakiye - Islemler.DoubleYap(alacak);
							_db.SaveChanges();
						}
					}
					else if (_db.Personeller.Any((Personeller a) => a.PersNo == noo))
					{
						Personeller personeller = _db.Personeller.Where((Personeller a) => a.PersNo == noo).SingleOrDefault();
						personeller.Bakiye = personeller.Bakiye + Islemler.DoubleYap(borc);
						_db.SaveChanges();
					}
					PersBakiye persBakiye = _db.PersBakiye.Find(satirId);
					_db.PersBakiye.Remove(persBakiye);
					_db.SaveChanges();
				}
			}
			else if (odemeTuru == "Ödeme Listesi")
			{
				// Removes the first row of each counterpart kind under this number and restores
				// its balance: a positive Borclar is added back, otherwise a positive Alacaklar is
				// taken off. The codes are ints on these rows and text on the balance tables,
				// hence ToString in each lookup.
				KKBakiye kKBakiye = _db.KKBakiye.FirstOrDefault((KKBakiye x) => x.IslemNo.ToString() == islmno);
				if (kKBakiye != null)
				{
					_db.KKBakiye.Remove(kKBakiye);
					KKartlar kKartlar = _db.KKartlar.FirstOrDefault((KKartlar k) => k.KKartKodNo == kKBakiye.KartKodNo.ToString());
					if (kKartlar != null)
					{
						if (kKBakiye.Borclar.GetValueOrDefault() > 0.0)
						{
							kKartlar.Bakiye = kKartlar.Bakiye + kKBakiye.Borclar;
						}
						else if (kKBakiye.Alacaklar.GetValueOrDefault() > 0.0)
						{
							kKartlar.Bakiye = kKartlar.Bakiye - kKBakiye.Alacaklar;
						}
					}
				}
				BankaBakiye banka = _db.BankaBakiye.FirstOrDefault((BankaBakiye x) => x.IslemNo.ToString() == islmno);
				if (banka != null)
				{
					_db.BankaBakiye.Remove(banka);
					Bankalar bankalar = _db.Bankalar.FirstOrDefault((Bankalar b) => b.BankaNo == banka.BankaNo.ToString());
					if (bankalar != null)
					{
						if (banka.Borclar.GetValueOrDefault() > 0.0)
						{
							bankalar.Bakiye = bankalar.Bakiye + banka.Borclar;
						}
						else if (banka.Alacaklar.GetValueOrDefault() > 0.0)
						{
							bankalar.Bakiye = bankalar.Bakiye - banka.Alacaklar;
						}
					}
				}
				CariBakiye cari = _db.CariBakiye.FirstOrDefault((CariBakiye x) => x.IslemNo.ToString() == islmno);
				if (cari != null)
				{
					_db.CariBakiye.Remove(cari);
					Cariler cariler = _db.Cariler.FirstOrDefault((Cariler c) => c.CariNo == cari.CariNo.ToString());
					if (cariler != null)
					{
						if (cari.Borclar.GetValueOrDefault() > 0.0)
						{
							cariler.Bakiye = cariler.Bakiye + cari.Borclar;
						}
						else if (cari.Alacaklar.GetValueOrDefault() > 0.0)
						{
							cariler.Bakiye = cariler.Bakiye - cari.Alacaklar;
						}
					}
				}
				PersBakiye pers = _db.PersBakiye.FirstOrDefault((PersBakiye x) => x.IslemNo.ToString() == islmno);
				if (pers != null)
				{
					_db.PersBakiye.Remove(pers);
					Personeller personeller = _db.Personeller.FirstOrDefault((Personeller p) => p.PersNo == pers.PersNo.ToString());
					if (personeller != null)
					{
						if (pers.Borclar.GetValueOrDefault() > 0.0)
						{
							personeller.Bakiye = personeller.Bakiye + pers.Borclar;
						}
						else if (pers.Alacaklar.GetValueOrDefault() > 0.0)
						{
							personeller.Bakiye = personeller.Bakiye - pers.Alacaklar;
						}
					}
				}
				// All four removals and balance changes are committed by this one save, so they
				// succeed or fail together; the calendar note follows in a second save.
				_db.SaveChanges();
				TakvimNot odemeTakvimNot = _db.TakvimNot.FirstOrDefault((TakvimNot x) => x.IslemNo.ToString() == islmno);
				if (odemeTakvimNot != null)
				{
					_db.TakvimNot.Remove(odemeTakvimNot);
				}
				_db.SaveChanges();
			}
		}
	}

	/// <summary>
	/// Gives each project item back what the project rows of this IslemNo moved its balance by (the
	/// save adds income and takes off expense); the caller then removes the rows.
	/// </summary>
	internal static void ProjeBakiyeleriniGeriAl(BarkodDbEntities2 db, string islmno)
	{
		// Expense rows add their Borclar back, so 250 returns an item from 750 to 1000; income
		// rows take their Alacaklar off. Nothing is saved here: the changes stay tracked in db
		// until the caller's next SaveChanges, which in islemsil is the one that removes the rows.
		foreach (ProjeGiderBakiye b in db.ProjeGiderBakiye.Where((ProjeGiderBakiye x) => x.IslemNo.ToString() == islmno).ToList())
		{
			string no = b.ProjeGiderNo.ToString();
			// The item code is compared as text; a row whose item no longer exists is skipped, and
			// a null amount leaves the nullable Bakiye null.
			ProjeGider projeGider = db.ProjeGider.FirstOrDefault((ProjeGider a) => a.ProjeGiderNo == no);
			if (projeGider != null) projeGider.Bakiye = projeGider.Bakiye + b.Borclar;
		}
		foreach (ProjeGelirBakiye b in db.ProjeGelirBakiye.Where((ProjeGelirBakiye x) => x.IslemNo.ToString() == islmno).ToList())
		{
			string no = b.ProjeGelirNo.ToString();
			ProjeGelir projeGelir = db.ProjeGelir.FirstOrDefault((ProjeGelir a) => a.ProjeGelirNo == no);
			if (projeGelir != null) projeGelir.Bakiye = projeGelir.Bakiye - b.Alacaklar;
		}
	}

	/// <summary>
	/// Hiding the overlay uncovers bprojeEkle and the project fields beneath it.
	/// </summary>
	private void rdProje_CheckedChanged(object sender, EventArgs e)
	{
		rdProjeAc.Visible = false;
	}

	/// <summary>
	/// Clearing the project fields means the next save writes no project row. CheckedChanged is
	/// also raised when a button is unchecked, and both buttons share groupBox3, so checking one
	/// can run the other's handler as well.
	/// </summary>
	private void rdProjeKapat_CheckedChanged(object sender, EventArgs e)
	{
		rdProjeAc.Visible = true;
		comProjeOzelAlani.Text = "";
		comProjeOzelKod.Text = "";
		comOdemeOzelAlani.Text = "";
		comOdemeAlaniOzelKod.Text = "";
	}

	private void comOdemeAlani_TextChanged(object sender, EventArgs e)
	{
	}

	private void comOdemeAlaniKod_TextChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Reopens the picker for the type already chosen, so the counterpart can be changed without
	/// selecting the type again.
	/// </summary>
	private void bAltAc_Click(object sender, EventArgs e)
	{
		OdemeTuruSecimineGoreFormAc();
	}

	/// <summary>
	/// The caret starts in the description box, since the date and type already have defaults.
	/// </summary>
	private void focus_Shown(object sender, EventArgs e)
	{
		ActiveControl = tAciklama;
		tAciklama.Select();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout. cmbOdemeTuru is a DropDownList, so its Text only takes one of the seven
	/// listed types. comOdemeAlaniKod and comOdemeAlani start as "11"/"Muhtelif", which are the
	/// same defaults Load falls back to.
	/// </summary>
	private void InitializeComponent()
	{
		dtTarih = new DateTimePicker();
		cmbOdemeTuru = new ComboBox();
		groupBox2 = new GroupBox();
		bEkle = new bStandart();
		gridSil = new DataGridView();
		bTemizle = new bStandart();
		groupBox1 = new GroupBox();
		tNakit = new tNumeric();
		lStandart3 = new lStandart();
		groupBox3 = new GroupBox();
		rdProjeAc = new RadioButton();
		rdProjeKapat = new RadioButton();
		comProjeOzelAlani = new tStandart();
		comOdemeOzelAlani = new tStandart();
		lOzelGelirGider = new lStandart();
		bprojeInsaatGiderEkle = new bStandart();
		bprojeEkle = new bStandart();
		groupBox4 = new GroupBox();
		tAciklama = new tStandart();
		lStandart5 = new lStandart();
		groupBox5 = new GroupBox();
		bAltAc = new bStandart();
		lStandart2 = new lStandart();
		comOdemeAlaniKod = new tNumeric();
		comOdemeAlani = new tStandart();
		groupBox6 = new GroupBox();
		lStandart4 = new lStandart();
		lIslemno = new Label();
		lDuzenle = new Label();
		lNoluislem = new Label();
		lKasaIslemId = new Label();
		comOdemeAlaniOzelKod2 = new lStandart();
		comProjeOzelKod2 = new lStandart();
		comOdemeOzelAlani2 = new lStandart();
		comProjeOzelAlani2 = new lStandart();
		comOdemeAlani2 = new lStandart();
		comOdemeAlaniKod2 = new lStandart();
		cmbOdemeTuru2 = new lStandart();
		comProjeOzelKod = new tNumeric();
		lStandart9 = new lStandart();
		comOdemeAlaniOzelKod = new tNumeric();
		lkasadefter = new lStandart();
		lKasaNo = new lStandart();
		lKasa = new lStandart();
		lKullanici = new lStandart();
		comOdemeAlaniBakiye = new lStandart();
		lcaiAc = new lStandart();
		lGelirGider = new lStandart();
		groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)gridSil).BeginInit();
		groupBox1.SuspendLayout();
		groupBox3.SuspendLayout();
		groupBox4.SuspendLayout();
		groupBox5.SuspendLayout();
		groupBox6.SuspendLayout();
		SuspendLayout();
		dtTarih.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		dtTarih.Location = new System.Drawing.Point(107, 19);
		dtTarih.Name = "dtTarih";
		dtTarih.Size = new System.Drawing.Size(383, 26);
		dtTarih.TabIndex = 5;
		cmbOdemeTuru.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbOdemeTuru.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		cmbOdemeTuru.FormattingEnabled = true;
		cmbOdemeTuru.Items.AddRange(new object[7] { "Muhtelif İşlemler", "Kasa-Banka İşlemi", "Kasa-Cari İşlemi", "Kasa-Kart İşlemi", "Kasa-Personel İşlemi", "Kasalar Arası İşlem", "Kasa-Anakasa İşlemi" });
		cmbOdemeTuru.Location = new System.Drawing.Point(107, 14);
		cmbOdemeTuru.Name = "cmbOdemeTuru";
		cmbOdemeTuru.Size = new System.Drawing.Size(384, 28);
		cmbOdemeTuru.TabIndex = 6;
		cmbOdemeTuru.SelectedIndexChanged += new System.EventHandler(cmbOdemeTuru_SelectedIndexChanged);
		cmbOdemeTuru.TextChanged += new System.EventHandler(cmbOdemeTuru_TextChanged);
		groupBox2.Controls.Add(bEkle);
		groupBox2.Controls.Add(gridSil);
		groupBox2.Controls.Add(bTemizle);
		groupBox2.Location = new System.Drawing.Point(12, 439);
		groupBox2.Name = "groupBox2";
		groupBox2.Size = new System.Drawing.Size(504, 89);
		groupBox2.TabIndex = 165;
		groupBox2.TabStop = false;
		bEkle.BackColor = System.Drawing.Color.Tomato;
		bEkle.FlatAppearance.BorderColor = System.Drawing.Color.Tomato;
		bEkle.FlatAppearance.BorderSize = 0;
		bEkle.FlatStyle = FlatStyle.Flat;
		bEkle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
		bEkle.ForeColor = System.Drawing.Color.White;
		bEkle.Image = ObtaVel.Properties.Resources.add;
		bEkle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		bEkle.Location = new System.Drawing.Point(371, 19);
		bEkle.Margin = new Padding(1);
		bEkle.Name = "bEkle";
		bEkle.Size = new System.Drawing.Size(120, 55);
		bEkle.TabIndex = 3;
		bEkle.Text = "Ekle";
		bEkle.TextImageRelation = TextImageRelation.ImageAboveText;
		bEkle.UseVisualStyleBackColor = false;
		bEkle.Click += new System.EventHandler(bEkle_Click);
		gridSil.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		gridSil.Location = new System.Drawing.Point(464, 37);
		gridSil.Name = "gridSil";
		// Without the row header nothing overflows the 20-pixel grid while it has no columns, which
		// Mono's DataGridView cannot paint (it reads column 0 for the horizontal scroll bar). Without
		// the new-row line Mono takes the rows a save adds to the bound list (islemsil binds it).
		gridSil.RowHeadersVisible = false;
		gridSil.AllowUserToAddRows = false;
		gridSil.Size = new System.Drawing.Size(20, 17);
		gridSil.TabIndex = 174;
		bTemizle.BackColor = System.Drawing.Color.DimGray;
		bTemizle.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
		bTemizle.FlatAppearance.BorderSize = 0;
		bTemizle.FlatStyle = FlatStyle.Flat;
		bTemizle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
		bTemizle.ForeColor = System.Drawing.Color.White;
		bTemizle.Image = ObtaVel.Properties.Resources.sil;
		bTemizle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		bTemizle.Location = new System.Drawing.Point(250, 19);
		bTemizle.Margin = new Padding(1);
		bTemizle.Name = "bTemizle";
		bTemizle.Size = new System.Drawing.Size(120, 55);
		bTemizle.TabIndex = 4;
		bTemizle.Text = "Temizle";
		bTemizle.TextImageRelation = TextImageRelation.ImageAboveText;
		bTemizle.UseVisualStyleBackColor = false;
		bTemizle.Click += new System.EventHandler(bTemizle_Click);
		groupBox1.Controls.Add(tNakit);
		groupBox1.Controls.Add(lStandart3);
		groupBox1.Location = new System.Drawing.Point(12, 380);
		groupBox1.Name = "groupBox1";
		groupBox1.Size = new System.Drawing.Size(504, 53);
		groupBox1.TabIndex = 166;
		groupBox1.TabStop = false;
		tNakit.BackColor = System.Drawing.Color.White;
		tNakit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		tNakit.Location = new System.Drawing.Point(107, 16);
		tNakit.Name = "tNakit";
		tNakit.Size = new System.Drawing.Size(384, 26);
		tNakit.TabIndex = 2;
		tNakit.Text = "0";
		tNakit.TextAlign = HorizontalAlignment.Right;
		lStandart3.BackColor = System.Drawing.Color.Transparent;
		lStandart3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lStandart3.ForeColor = System.Drawing.Color.Gray;
		lStandart3.Location = new System.Drawing.Point(-1, 20);
		lStandart3.Name = "lStandart3";
		lStandart3.Size = new System.Drawing.Size(99, 20);
		lStandart3.TabIndex = 18;
		lStandart3.Text = "Tutar";
		lStandart3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		groupBox3.Controls.Add(rdProjeAc);
		groupBox3.Controls.Add(rdProjeKapat);
		groupBox3.Controls.Add(comProjeOzelAlani);
		groupBox3.Controls.Add(comOdemeOzelAlani);
		groupBox3.Controls.Add(lOzelGelirGider);
		groupBox3.Controls.Add(bprojeInsaatGiderEkle);
		groupBox3.Controls.Add(bprojeEkle);
		groupBox3.Location = new System.Drawing.Point(12, 184);
		groupBox3.Name = "groupBox3";
		groupBox3.Size = new System.Drawing.Size(504, 59);
		groupBox3.TabIndex = 167;
		groupBox3.TabStop = false;
		rdProjeAc.Location = new System.Drawing.Point(107, 15);
		rdProjeAc.Name = "rdProjeAc";
		rdProjeAc.Size = new System.Drawing.Size(384, 36);
		rdProjeAc.TabIndex = 8;
		rdProjeAc.TabStop = true;
		rdProjeAc.UseVisualStyleBackColor = true;
		rdProjeAc.CheckedChanged += new System.EventHandler(rdProje_CheckedChanged);
		rdProjeKapat.Location = new System.Drawing.Point(475, 14);
		rdProjeKapat.Name = "rdProjeKapat";
		rdProjeKapat.Size = new System.Drawing.Size(16, 36);
		rdProjeKapat.TabIndex = 165;
		rdProjeKapat.TabStop = true;
		rdProjeKapat.UseVisualStyleBackColor = true;
		rdProjeKapat.CheckedChanged += new System.EventHandler(rdProjeKapat_CheckedChanged);
		comProjeOzelAlani.BackColor = System.Drawing.Color.Gainsboro;
		comProjeOzelAlani.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		comProjeOzelAlani.Enabled = false;
		comProjeOzelAlani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comProjeOzelAlani.Location = new System.Drawing.Point(135, 19);
		comProjeOzelAlani.Name = "comProjeOzelAlani";
		comProjeOzelAlani.Size = new System.Drawing.Size(158, 26);
		comProjeOzelAlani.TabIndex = 162;
		comOdemeOzelAlani.BackColor = System.Drawing.Color.Gainsboro;
		comOdemeOzelAlani.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		comOdemeOzelAlani.Enabled = false;
		comOdemeOzelAlani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeOzelAlani.Location = new System.Drawing.Point(324, 19);
		comOdemeOzelAlani.Name = "comOdemeOzelAlani";
		comOdemeOzelAlani.Size = new System.Drawing.Size(145, 26);
		comOdemeOzelAlani.TabIndex = 70;
		comOdemeOzelAlani.TextChanged += new System.EventHandler(comOdemeOzelAlani_TextChanged);
		lOzelGelirGider.BackColor = System.Drawing.Color.Transparent;
		lOzelGelirGider.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lOzelGelirGider.ForeColor = System.Drawing.Color.Gray;
		lOzelGelirGider.Location = new System.Drawing.Point(-1, 21);
		lOzelGelirGider.Name = "lOzelGelirGider";
		lOzelGelirGider.Size = new System.Drawing.Size(99, 20);
		lOzelGelirGider.TabIndex = 71;
		lOzelGelirGider.Text = "Proje";
		lOzelGelirGider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		bprojeInsaatGiderEkle.BackColor = System.Drawing.Color.Gray;
		bprojeInsaatGiderEkle.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
		bprojeInsaatGiderEkle.FlatStyle = FlatStyle.Flat;
		bprojeInsaatGiderEkle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
		bprojeInsaatGiderEkle.ForeColor = System.Drawing.Color.DimGray;
		bprojeInsaatGiderEkle.Image = ObtaVel.Properties.Resources.add62;
		bprojeInsaatGiderEkle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		bprojeInsaatGiderEkle.Location = new System.Drawing.Point(295, 19);
		bprojeInsaatGiderEkle.Margin = new Padding(1);
		bprojeInsaatGiderEkle.Name = "bprojeInsaatGiderEkle";
		bprojeInsaatGiderEkle.Size = new System.Drawing.Size(28, 26);
		bprojeInsaatGiderEkle.TabIndex = 72;
		bprojeInsaatGiderEkle.Text = ".";
		bprojeInsaatGiderEkle.TextImageRelation = TextImageRelation.ImageAboveText;
		bprojeInsaatGiderEkle.UseVisualStyleBackColor = false;
		bprojeInsaatGiderEkle.Click += new System.EventHandler(bprojeInsaatGiderEkle_Click);
		bprojeEkle.BackColor = System.Drawing.Color.Gray;
		bprojeEkle.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
		bprojeEkle.FlatStyle = FlatStyle.Flat;
		bprojeEkle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
		bprojeEkle.ForeColor = System.Drawing.Color.DimGray;
		bprojeEkle.Image = ObtaVel.Properties.Resources.add62;
		bprojeEkle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		bprojeEkle.Location = new System.Drawing.Point(107, 19);
		bprojeEkle.Margin = new Padding(1);
		bprojeEkle.Name = "bprojeEkle";
		bprojeEkle.Size = new System.Drawing.Size(27, 26);
		bprojeEkle.TabIndex = 163;
		bprojeEkle.Text = ".";
		bprojeEkle.TextImageRelation = TextImageRelation.ImageAboveText;
		bprojeEkle.UseVisualStyleBackColor = false;
		bprojeEkle.Click += new System.EventHandler(bprojeEkle_Click);
		groupBox4.Controls.Add(tAciklama);
		groupBox4.Controls.Add(lStandart5);
		groupBox4.Location = new System.Drawing.Point(12, 249);
		groupBox4.Name = "groupBox4";
		groupBox4.Size = new System.Drawing.Size(504, 125);
		groupBox4.TabIndex = 168;
		groupBox4.TabStop = false;
		tAciklama.BackColor = System.Drawing.Color.White;
		tAciklama.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		tAciklama.Location = new System.Drawing.Point(107, 19);
		tAciklama.Multiline = true;
		tAciklama.Name = "tAciklama";
		tAciklama.Size = new System.Drawing.Size(383, 91);
		tAciklama.TabIndex = 1;
		lStandart5.BackColor = System.Drawing.Color.Transparent;
		lStandart5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lStandart5.ForeColor = System.Drawing.Color.Gray;
		lStandart5.Location = new System.Drawing.Point(1, 21);
		lStandart5.Name = "lStandart5";
		lStandart5.Size = new System.Drawing.Size(99, 20);
		lStandart5.TabIndex = 19;
		lStandart5.Text = "Açıklama";
		lStandart5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		groupBox5.Controls.Add(bAltAc);
		groupBox5.Controls.Add(lStandart2);
		groupBox5.Controls.Add(comOdemeAlaniKod);
		groupBox5.Controls.Add(comOdemeAlani);
		groupBox5.Controls.Add(cmbOdemeTuru);
		groupBox5.Location = new System.Drawing.Point(12, 89);
		groupBox5.Name = "groupBox5";
		groupBox5.Size = new System.Drawing.Size(504, 89);
		groupBox5.TabIndex = 169;
		groupBox5.TabStop = false;
		bAltAc.BackColor = System.Drawing.Color.SlateGray;
		bAltAc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
		bAltAc.FlatStyle = FlatStyle.Flat;
		bAltAc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 162);
		bAltAc.ForeColor = System.Drawing.Color.Silver;
		bAltAc.Image = ObtaVel.Properties.Resources.add62;
		bAltAc.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
		bAltAc.Location = new System.Drawing.Point(107, 47);
		bAltAc.Margin = new Padding(1);
		bAltAc.Name = "bAltAc";
		bAltAc.Size = new System.Drawing.Size(27, 26);
		bAltAc.TabIndex = 7;
		bAltAc.Text = ".";
		bAltAc.TextImageRelation = TextImageRelation.ImageAboveText;
		bAltAc.UseVisualStyleBackColor = false;
		bAltAc.Click += new System.EventHandler(bAltAc_Click);
		lStandart2.BackColor = System.Drawing.Color.Transparent;
		lStandart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lStandart2.ForeColor = System.Drawing.Color.Gray;
		lStandart2.Location = new System.Drawing.Point(2, 18);
		lStandart2.Name = "lStandart2";
		lStandart2.Size = new System.Drawing.Size(99, 20);
		lStandart2.TabIndex = 16;
		lStandart2.Text = "İşlem Türü";
		lStandart2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		comOdemeAlaniKod.BackColor = System.Drawing.Color.WhiteSmoke;
		comOdemeAlaniKod.Enabled = false;
		comOdemeAlaniKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeAlaniKod.Location = new System.Drawing.Point(136, 47);
		comOdemeAlaniKod.Name = "comOdemeAlaniKod";
		comOdemeAlaniKod.Size = new System.Drawing.Size(47, 26);
		comOdemeAlaniKod.TabIndex = 57;
		comOdemeAlaniKod.Text = "11";
		comOdemeAlaniKod.TextAlign = HorizontalAlignment.Center;
		comOdemeAlaniKod.TextChanged += new System.EventHandler(comOdemeAlaniKod_TextChanged);
		comOdemeAlani.BackColor = System.Drawing.Color.WhiteSmoke;
		comOdemeAlani.Enabled = false;
		comOdemeAlani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeAlani.Location = new System.Drawing.Point(185, 47);
		comOdemeAlani.Name = "comOdemeAlani";
		comOdemeAlani.Size = new System.Drawing.Size(306, 26);
		comOdemeAlani.TabIndex = 58;
		comOdemeAlani.Text = "Muhtelif";
		comOdemeAlani.TextChanged += new System.EventHandler(comOdemeAlani_TextChanged);
		groupBox6.Controls.Add(dtTarih);
		groupBox6.Controls.Add(lStandart4);
		groupBox6.Location = new System.Drawing.Point(12, 27);
		groupBox6.Name = "groupBox6";
		groupBox6.Size = new System.Drawing.Size(504, 56);
		groupBox6.TabIndex = 170;
		groupBox6.TabStop = false;
		lStandart4.BackColor = System.Drawing.Color.Transparent;
		lStandart4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lStandart4.ForeColor = System.Drawing.Color.Gray;
		lStandart4.Location = new System.Drawing.Point(2, 21);
		lStandart4.Name = "lStandart4";
		lStandart4.Size = new System.Drawing.Size(99, 20);
		lStandart4.TabIndex = 164;
		lStandart4.Text = "İşlem Tarihi";
		lStandart4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lIslemno.BackColor = System.Drawing.Color.Transparent;
		lIslemno.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		lIslemno.ForeColor = System.Drawing.Color.Silver;
		lIslemno.Location = new System.Drawing.Point(216, 531);
		lIslemno.Name = "lIslemno";
		lIslemno.Size = new System.Drawing.Size(89, 17);
		lIslemno.TabIndex = 171;
		lIslemno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lDuzenle.BackColor = System.Drawing.Color.Transparent;
		lDuzenle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		lDuzenle.ForeColor = System.Drawing.Color.Silver;
		lDuzenle.Location = new System.Drawing.Point(395, 531);
		lDuzenle.Name = "lDuzenle";
		lDuzenle.Size = new System.Drawing.Size(118, 17);
		lDuzenle.TabIndex = 172;
		lDuzenle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		lNoluislem.BackColor = System.Drawing.Color.Transparent;
		lNoluislem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		lNoluislem.ForeColor = System.Drawing.Color.Silver;
		lNoluislem.Location = new System.Drawing.Point(306, 531);
		lNoluislem.Name = "lNoluislem";
		lNoluislem.Size = new System.Drawing.Size(89, 17);
		lNoluislem.TabIndex = 173;
		lNoluislem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		lKasaIslemId.BackColor = System.Drawing.Color.Transparent;
		lKasaIslemId.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
		lKasaIslemId.ForeColor = System.Drawing.Color.LightGray;
		lKasaIslemId.Location = new System.Drawing.Point(35, 531);
		lKasaIslemId.Name = "lKasaIslemId";
		lKasaIslemId.Size = new System.Drawing.Size(89, 17);
		lKasaIslemId.TabIndex = 174;
		lKasaIslemId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lKasaIslemId.Visible = false;
		comOdemeAlaniOzelKod2.BackColor = System.Drawing.Color.Transparent;
		comOdemeAlaniOzelKod2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeAlaniOzelKod2.ForeColor = System.Drawing.Color.Gray;
		comOdemeAlaniOzelKod2.Location = new System.Drawing.Point(713, 445);
		comOdemeAlaniOzelKod2.Name = "comOdemeAlaniOzelKod2";
		comOdemeAlaniOzelKod2.Size = new System.Drawing.Size(99, 20);
		comOdemeAlaniOzelKod2.TabIndex = 181;
		comOdemeAlaniOzelKod2.Text = "Tutar";
		comOdemeAlaniOzelKod2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		comProjeOzelKod2.BackColor = System.Drawing.Color.Transparent;
		comProjeOzelKod2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comProjeOzelKod2.ForeColor = System.Drawing.Color.Gray;
		comProjeOzelKod2.Location = new System.Drawing.Point(713, 419);
		comProjeOzelKod2.Name = "comProjeOzelKod2";
		comProjeOzelKod2.Size = new System.Drawing.Size(99, 20);
		comProjeOzelKod2.TabIndex = 180;
		comProjeOzelKod2.Text = "Tutar";
		comProjeOzelKod2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		comOdemeOzelAlani2.BackColor = System.Drawing.Color.Transparent;
		comOdemeOzelAlani2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeOzelAlani2.ForeColor = System.Drawing.Color.Gray;
		comOdemeOzelAlani2.Location = new System.Drawing.Point(704, 389);
		comOdemeOzelAlani2.Name = "comOdemeOzelAlani2";
		comOdemeOzelAlani2.Size = new System.Drawing.Size(99, 20);
		comOdemeOzelAlani2.TabIndex = 179;
		comOdemeOzelAlani2.Text = "Tutar";
		comOdemeOzelAlani2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		comProjeOzelAlani2.BackColor = System.Drawing.Color.Transparent;
		comProjeOzelAlani2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comProjeOzelAlani2.ForeColor = System.Drawing.Color.Gray;
		comProjeOzelAlani2.Location = new System.Drawing.Point(689, 369);
		comProjeOzelAlani2.Name = "comProjeOzelAlani2";
		comProjeOzelAlani2.Size = new System.Drawing.Size(99, 20);
		comProjeOzelAlani2.TabIndex = 178;
		comProjeOzelAlani2.Text = "Tutar";
		comProjeOzelAlani2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		comOdemeAlani2.BackColor = System.Drawing.Color.Transparent;
		comOdemeAlani2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeAlani2.ForeColor = System.Drawing.Color.Gray;
		comOdemeAlani2.Location = new System.Drawing.Point(689, 349);
		comOdemeAlani2.Name = "comOdemeAlani2";
		comOdemeAlani2.Size = new System.Drawing.Size(99, 20);
		comOdemeAlani2.TabIndex = 177;
		comOdemeAlani2.Text = "Tutar";
		comOdemeAlani2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		comOdemeAlaniKod2.BackColor = System.Drawing.Color.Transparent;
		comOdemeAlaniKod2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeAlaniKod2.ForeColor = System.Drawing.Color.Gray;
		comOdemeAlaniKod2.Location = new System.Drawing.Point(664, 329);
		comOdemeAlaniKod2.Name = "comOdemeAlaniKod2";
		comOdemeAlaniKod2.Size = new System.Drawing.Size(99, 20);
		comOdemeAlaniKod2.TabIndex = 176;
		comOdemeAlaniKod2.Text = "Tutar";
		comOdemeAlaniKod2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		cmbOdemeTuru2.BackColor = System.Drawing.Color.Transparent;
		cmbOdemeTuru2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		cmbOdemeTuru2.ForeColor = System.Drawing.Color.Gray;
		cmbOdemeTuru2.Location = new System.Drawing.Point(653, 309);
		cmbOdemeTuru2.Name = "cmbOdemeTuru2";
		cmbOdemeTuru2.Size = new System.Drawing.Size(99, 20);
		cmbOdemeTuru2.TabIndex = 175;
		cmbOdemeTuru2.Text = "Tutar";
		cmbOdemeTuru2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		comProjeOzelKod.BackColor = System.Drawing.Color.Gainsboro;
		comProjeOzelKod.Enabled = false;
		comProjeOzelKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comProjeOzelKod.Location = new System.Drawing.Point(745, 101);
		comProjeOzelKod.Name = "comProjeOzelKod";
		comProjeOzelKod.Size = new System.Drawing.Size(58, 26);
		comProjeOzelKod.TabIndex = 161;
		comProjeOzelKod.TextAlign = HorizontalAlignment.Right;
		comProjeOzelKod.Visible = false;
		lStandart9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lStandart9.ForeColor = System.Drawing.Color.Gray;
		lStandart9.Location = new System.Drawing.Point(679, 124);
		lStandart9.Name = "lStandart9";
		lStandart9.Size = new System.Drawing.Size(84, 20);
		lStandart9.TabIndex = 160;
		lStandart9.Text = "Proje";
		lStandart9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		lStandart9.Visible = false;
		comOdemeAlaniOzelKod.BackColor = System.Drawing.Color.Gainsboro;
		comOdemeAlaniOzelKod.Enabled = false;
		comOdemeAlaniOzelKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeAlaniOzelKod.Location = new System.Drawing.Point(745, 130);
		comOdemeAlaniOzelKod.Name = "comOdemeAlaniOzelKod";
		comOdemeAlaniOzelKod.Size = new System.Drawing.Size(58, 26);
		comOdemeAlaniOzelKod.TabIndex = 69;
		comOdemeAlaniOzelKod.TextAlign = HorizontalAlignment.Right;
		comOdemeAlaniOzelKod.Visible = false;
		lkasadefter.AutoSize = true;
		lkasadefter.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lkasadefter.ForeColor = System.Drawing.Color.DarkCyan;
		lkasadefter.Location = new System.Drawing.Point(713, 164);
		lkasadefter.Name = "lkasadefter";
		lkasadefter.Size = new System.Drawing.Size(18, 20);
		lkasadefter.TabIndex = 65;
		lkasadefter.Text = "1";
		lKasaNo.AutoSize = true;
		lKasaNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lKasaNo.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		lKasaNo.Location = new System.Drawing.Point(689, 31);
		lKasaNo.Name = "lKasaNo";
		lKasaNo.Size = new System.Drawing.Size(74, 20);
		lKasaNo.TabIndex = 64;
		lKasaNo.Text = "lStandart";
		lKasaNo.Visible = false;
		lKasa.AutoSize = true;
		lKasa.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lKasa.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
		lKasa.Location = new System.Drawing.Point(689, 78);
		lKasa.Name = "lKasa";
		lKasa.Size = new System.Drawing.Size(74, 20);
		lKasa.TabIndex = 63;
		lKasa.Text = "lStandart";
		lKasa.Visible = false;
		lKullanici.AutoSize = true;
		lKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lKullanici.ForeColor = System.Drawing.Color.DarkCyan;
		lKullanici.Location = new System.Drawing.Point(914, 240);
		lKullanici.Name = "lKullanici";
		lKullanici.Size = new System.Drawing.Size(18, 20);
		lKullanici.TabIndex = 61;
		lKullanici.Text = "0";
		comOdemeAlaniBakiye.AutoSize = true;
		comOdemeAlaniBakiye.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		comOdemeAlaniBakiye.ForeColor = System.Drawing.Color.DarkCyan;
		comOdemeAlaniBakiye.Location = new System.Drawing.Point(644, 78);
		comOdemeAlaniBakiye.Name = "comOdemeAlaniBakiye";
		comOdemeAlaniBakiye.Size = new System.Drawing.Size(18, 20);
		comOdemeAlaniBakiye.TabIndex = 56;
		comOdemeAlaniBakiye.Text = "0";
		lcaiAc.AutoSize = true;
		lcaiAc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lcaiAc.ForeColor = System.Drawing.Color.DarkCyan;
		lcaiAc.Location = new System.Drawing.Point(644, 33);
		lcaiAc.Name = "lcaiAc";
		lcaiAc.Size = new System.Drawing.Size(18, 20);
		lcaiAc.TabIndex = 55;
		lcaiAc.Text = "0";
		lcaiAc.Visible = false;
		lGelirGider.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f);
		lGelirGider.ForeColor = System.Drawing.Color.DarkGray;
		lGelirGider.Location = new System.Drawing.Point(115, 7);
		lGelirGider.Name = "lGelirGider";
		lGelirGider.Size = new System.Drawing.Size(384, 24);
		lGelirGider.TabIndex = 11;
		lGelirGider.Text = "Gelir Gider";
		lGelirGider.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = System.Drawing.Color.WhiteSmoke;
		ClientSize = new System.Drawing.Size(531, 558);
		base.Controls.Add(comOdemeAlaniOzelKod2);
		base.Controls.Add(comProjeOzelKod2);
		base.Controls.Add(comOdemeOzelAlani2);
		base.Controls.Add(comProjeOzelAlani2);
		base.Controls.Add(comOdemeAlani2);
		base.Controls.Add(comOdemeAlaniKod2);
		base.Controls.Add(cmbOdemeTuru2);
		base.Controls.Add(lKasaIslemId);
		base.Controls.Add(lNoluislem);
		base.Controls.Add(lDuzenle);
		base.Controls.Add(lIslemno);
		base.Controls.Add(groupBox6);
		base.Controls.Add(groupBox5);
		base.Controls.Add(groupBox4);
		base.Controls.Add(groupBox3);
		base.Controls.Add(groupBox1);
		base.Controls.Add(groupBox2);
		base.Controls.Add(comProjeOzelKod);
		base.Controls.Add(lStandart9);
		base.Controls.Add(comOdemeAlaniOzelKod);
		base.Controls.Add(lkasadefter);
		base.Controls.Add(lKasaNo);
		base.Controls.Add(lKasa);
		base.Controls.Add(lKullanici);
		base.Controls.Add(comOdemeAlaniBakiye);
		base.Controls.Add(lcaiAc);
		base.Controls.Add(lGelirGider);
		base.Margin = new Padding(2);
		base.Name = "fKasaGelirGider";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		Text = "Kasa İşlem";
		base.Load += new System.EventHandler(fKasaGelirGider_Load);
		groupBox2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)gridSil).EndInit();
		groupBox1.ResumeLayout(false);
		groupBox1.PerformLayout();
		groupBox3.ResumeLayout(false);
		groupBox3.PerformLayout();
		groupBox4.ResumeLayout(false);
		groupBox4.PerformLayout();
		groupBox5.ResumeLayout(false);
		groupBox5.PerformLayout();
		groupBox6.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
}
