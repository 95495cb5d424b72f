// Types of SOLRETOR.VELNONIX.ApplicationCore (part 008) that the database classes here name bare.
// Aliases rather than a using of the whole namespace, because 008 and SOLRETOR.VELNONIX.API.Core
// both define Uretim, UretimMamul, Kullanici and others under the same names.
global using CALISMAALANIFIRMADONEM = SOLRETOR.VELNONIX.ApplicationCore.Models.CALISMAALANIFIRMADONEM;
global using DosyaTuru = SOLRETOR.VELNONIX.ApplicationCore.Models.DosyaTuru;
global using HareketOzelKodu = SOLRETOR.VELNONIX.ApplicationCore.Models.HareketOzelKodu;
global using IsEmriDurumu = SOLRETOR.VELNONIX.ApplicationCore.Models.IsEmriDurumu;
global using ParcaliUretimTur = SOLRETOR.VELNONIX.ApplicationCore.Models.ParcaliUretimTur;
global using ProsesKaliteKontrolFormAlanTuru = SOLRETOR.VELNONIX.ApplicationCore.Models.ProsesKaliteKontrolFormAlanTuru;
global using UretimDurumu = SOLRETOR.VELNONIX.ApplicationCore.Models.UretimDurumu;
global using UretimFisTur = SOLRETOR.VELNONIX.ApplicationCore.Models.UretimFisTur;
global using UretimKontrolBirimi = SOLRETOR.VELNONIX.ApplicationCore.Models.UretimKontrolBirimi;
