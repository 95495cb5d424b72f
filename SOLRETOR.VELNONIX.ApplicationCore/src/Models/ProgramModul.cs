using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Starts at 1 and later members count up by position, ending at
    /// NordalorHariciEntegrasyonIsbirligi as 17. Insert only at the end so existing module numbers
    /// stay the same.
    /// </summary>
    public enum ProgramModul : short
    {
        UretimV3AnaPaket = 1,
        TeklifYonetimi,
        GeriyeDonukMaliyetlendirme,
        RotaVeOperasyonTanimlama,
        TanimSetleriVeKontrolFormlari,
        MobilIstasyonYonetimi,
        SolretorSiparis,
        AnaEkranAyar,
        Paketleme,
        MakineEkipmanYonetimi,
        MalzemeIsleme,
        OperatorHareketleri,
        TeklifKonfiguratoru,
        Depo,
        IotScales,
        HariciEntegrasyonIsbirligi,
        NordalorHariciEntegrasyonIsbirligi,
        VardiyaYonetimi
    }
}
