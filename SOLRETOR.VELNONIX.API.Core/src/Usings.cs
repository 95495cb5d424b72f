// Enums of SOLRETOR.VELNONIX.ApplicationCore (part 008) that the entities here name bare. Aliases
// rather than a using of the whole namespace, because both assemblies define Uretim, UretimMamul,
// ParcaliUretimSevkTuru and others under the same names.
global using DosyaTuru = SOLRETOR.VELNONIX.ApplicationCore.Models.DosyaTuru;
global using ParcaliUretimTur = SOLRETOR.VELNONIX.ApplicationCore.Models.ParcaliUretimTur;
global using ProsesKaliteKontrolFormAlanTuru = SOLRETOR.VELNONIX.ApplicationCore.Models.ProsesKaliteKontrolFormAlanTuru;
global using ProsesKaliteKontrolFormGirisiSonuc = SOLRETOR.VELNONIX.ApplicationCore.Models.ProsesKaliteKontrolFormGirisiSonuc;
global using RotaSurecTuru = SOLRETOR.VELNONIX.ApplicationCore.Models.RotaSurecTuru;
global using SarfTuru = SOLRETOR.VELNONIX.ApplicationCore.Models.SarfTuru;
global using TanimliPaketModul = SOLRETOR.VELNONIX.ApplicationCore.Models.TanimliPaketModul;
global using UretimDurumu = SOLRETOR.VELNONIX.ApplicationCore.Models.UretimDurumu;
global using UretimFisTur = SOLRETOR.VELNONIX.ApplicationCore.Models.UretimFisTur;
