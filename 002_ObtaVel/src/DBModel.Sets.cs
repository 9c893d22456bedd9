namespace ObtaVel
{
    // Tables the context declares that no screen of this program reads or writes: key only.
    public class UrunGrup { public int Id { get; set; } }
    public class CariGrup { public int Id { get; set; } }
    public class Kartno { public int Id { get; set; } }
    public class Bankano { public int Id { get; set; } }
    public class Barkod { public int Id { get; set; } }
    public class HizliUrun { public int Id { get; set; } }
    public class Faturalar { public int Id { get; set; } }
    public class Guvenlik { public int Id { get; set; } }
}
