/*
 * Sort-field choices for each slip list, plus a sort direction and a record-kind list for final
 * quality-control entries. The slip enums repeat the same members in the same order, so Id is 0
 * and OlusturmaTarihi is 3 in each, yet they are distinct types and need explicit casts between
 * them.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public enum DepoTransferFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

/// <summary>
/// Has Tarih in place of FisTarihi and FisNo, so OlusturmaTarihi is 2 here, not 3.
/// </summary>
public enum KaliteKontrolFormGirisiSiralamaAlani
{
    Id,
    Tarih,
    OlusturmaTarihi
}

public enum MalCikisFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

public enum MalKabulFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

public enum SatinAlmaIadeFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

public enum SatisIadeFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

public enum SayimFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

public enum SevkiyatPlaniFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
} 

public enum MalCikisHazirlikFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

public enum MalCikisYuklemeFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

public enum PaketlemeFisiSiralamaAlani
{
    Id,
    FisTarihi,
    FisNo,
    OlusturmaTarihi
}

/// <summary>
/// Pairs each slip kind with its line kind, except SevkiyatPlaniFisi, which has no line member.
/// </summary>
public enum SonKaliteKontrolFormGirisiKayitTuru
{
    MalKabulFisi,
    MalKabulFisSatiri,
    SevkiyatPlaniFisi,
    MalCikisFisi,
    MalCikisFisSatiri,
    DepoTransferFisi,
    DepoTransferFisSatiri
}

/// <summary>
/// Artan is 0, so an unset direction reads as ascending.
/// </summary>
public enum SiralamaTuru
{
    Artan,
    Azalan
}
