/*
 * KontrolFormViewModel holds a form header, cargo fields and order fields, plus a list of
 * KontrolSevkViewModel rows and a list of TanimliPaketViewModel entries. Both lists start empty
 * rather than null, so a caller can add rows straight away. Each row has its own Modul,
 * ReferansId, quantities and barcode list.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Core.Models;

public class KontrolFormViewModel
{
    public int Id { get; set; }
    public KontrolFormModul Modul { get; set; }
    public int FormTanimId { get; set; }
    public int ReferansId { get; set; }
    public string? Aciklama { get; set; }
    public string? KargoIrsaliyeNo { get; set; }
    public string? KargoFirma { get; set; }
    public string? KargoPlaka { get; set; }
    public string? KargoSofor { get; set; }
    public double KargoNetAgirlik { get; set; }
    public double KargoBrutAgirlik { get; set; }
    public int KargoKapBilgisi { get; set; }
    public string? KargoAciklama { get; set; }
    /// <summary>
    /// Declared non-nullable but set to null!, so these four order strings stay null until whoever
    /// fills the model assigns them.
    /// </summary>
    public string SiparisNumarasi { get; set; } = null!;
    public string SiparisBelgeNumarasi { get; set; } = null!;
    public DateTime SiparisTarihi { get; set; }
    public string SiparisFirmasi { get; set; } = null!;
    public string SiparisAciklamasi { get; set; } = null!;
    public List<KontrolSevkViewModel> SevkListesi { get; set; } = new();
    public List<TanimliPaketViewModel> PaketListesi { get; set; } = new();
}

public class KontrolSevkViewModel
{
    public int Id { get; set; }
    public int LOGOFirmaNumarasi { get; set; }
    public KontrolFormModul Modul { get; set; }
    public int FormTanimiId { get; set; }
    public int ReferansId { get; set; }
    public int UretimId { get; set; }
    public KontrolSevkMalzemeTuru Tur { get; set; }
    public int MalzemeId { get; set; }
    public string Kod { get; set; } = null!;
    public string Aciklama { get; set; } = null!;
    public string Birim { get; set; } = null!;
    public double Miktar { get; set; }
    public double KontrolMiktari { get; set; }
    public double KontrolEdilenMiktar { get; set; }
    public bool Onay { get; set; }
    public double En { get; set; }
    public double Boy { get; set; }
    public double Yukseklik { get; set; }
    public double Desi { get; set; }
    public string? SatirAciklamasi { get; set; }
    /// <summary>
    /// The private setter means the list made in the constructor is the only one, so callers can
    /// add barcodes but cannot replace or null the list.
    /// </summary>
    public List<string> Barkodlar { get; private set; }

    public KontrolSevkViewModel()
    {
        Barkodlar = new List<string>();
    }
}
