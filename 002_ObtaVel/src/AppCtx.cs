using ObtaVel;
using ObtaVel.Helpers;
using System;
using System.IO;
using System.Windows.Forms;

public static class AppCtx
{
    /// <summary>
    /// Seçili firma kodu (örn: "01", "02"). Çok firma DB bağlantısı bununla açılır.
    /// </summary>
    public static string Firma { get; set; }

    /// <summary>
    /// Aktif firma ile yeni EF DbContext üretir.
    /// </summary>
    public static BarkodDbEntities2 NewDb()
    {
        // A whitespace-only code also counts as no selection, so a connection never opens without
        // a usable company code.
        if (string.IsNullOrWhiteSpace(Firma))
            throw new InvalidOperationException("Firma seçili değil.");

        return DbFactory.Create(Firma);
    }
}
