/*
 * Plain data holder with an integer Id, many string fields and a nullable double Bakiye; it has no
 * logic, so callers set and read every value.
 */
namespace ObtaVel
{
  public class Cariler
  {
    public int Id { get; set; }
    public string CariNo { get; set; }
    public string CariAd { get; set; }
    public string Aciklama { get; set; }
    public string CariGrubu { get; set; }
    public string Adres { get; set; }
    public string Telefon { get; set; }
    public string EPosta { get; set; }
    public string Ilgili { get; set; }
    public string Bilgi { get; set; }
    public string Bilgi2 { get; set; }
    /// <summary>
    /// Bakiye is nullable, so an unset value stays null rather than 0.
    /// </summary>
    public double? Bakiye { get; set; }
    public string Arsiv { get; set; }

        
  }
}
