/*
 * Converts quantities and unit prices in both directions using the ratio Carpan1 / Carpan2, and
 * each method checks only the factor it divides by. Quantity and price move in opposite
 * directions, so their product is kept: with Carpan1 = 1 and Carpan2 = 12, quantity 24 at price 5
 * becomes 2 at 60, both totalling 120.
 */
using System;
namespace SOLRETOR.Logo.Views;

public class MalzemeBirimCarpani
{
    public int MalzemeId { get; set; }
    public int BirimId { get; set; }
    public int BirimSetiId { get; set; }
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }

    /// <summary>
    /// Multiplies by Carpan1, then divides by Carpan2: 24 * 1 / 12 = 2. A zero Carpan1 returns 0
    /// without error.
    /// </summary>
    public double AltBirimMiktariniHesapla(double anaBirimMiktari)
    {
        if (Carpan2 == 0)
        {
            throw new InvalidOperationException(
                $"Birim çarpanı 0 olduğu için birim miktar dönüşümü yapılamaz. Malzeme Id: {MalzemeId}. Birim Id: {BirimId}.");
        }
        return anaBirimMiktari * Carpan1 / Carpan2;
    }

    /// <summary>
    /// Inverse of AltBirimMiktariniHesapla: 2 / 1 * 12 = 24; only an exact zero Carpan1 is
    /// rejected.
    /// </summary>
    public double AnaBirimMiktariniHesapla(double altBirimMiktari)
    {
        if (Carpan1 == 0)
        {
            throw new InvalidOperationException(
                $"Birim çarpanı 0 olduğu için birim miktar dönüşümü yapılamaz. Malzeme Id: {MalzemeId}. Birim Id: {BirimId}.");
        }
        return altBirimMiktari / Carpan1 * Carpan2;
    }

    /// <summary>
    /// Same formula as AnaBirimMiktariniHesapla, applied to a price: 5 / 1 * 12 = 60.
    /// </summary>
    public double AltBirimFiyatiniHesapla(double anaBirimFiyati)
    {
        if (Carpan1 == 0)
        {
            throw new InvalidOperationException(
                $"Birim çarpanı 0 olduğu için birim fiyat dönüşümü yapılamaz. Malzeme Id: {MalzemeId}. Birim Id: {BirimId}.");
        }
        return anaBirimFiyati / Carpan1 * Carpan2;
    }

    /// <summary>
    /// Inverse of AltBirimFiyatiniHesapla: 60 * 1 / 12 = 5.
    /// </summary>
    public double AnaBirimFiyatiniHesapla(double altBirimFiyati)
    {
        if (Carpan2 == 0)
        {
            throw new InvalidOperationException(
                $"Birim çarpanı 0 olduğu için birim fiyat dönüşümü yapılamaz. Malzeme Id: {MalzemeId}. Birim Id: {BirimId}.");
        }
        return altBirimFiyati * Carpan1 / Carpan2;
    }
}
