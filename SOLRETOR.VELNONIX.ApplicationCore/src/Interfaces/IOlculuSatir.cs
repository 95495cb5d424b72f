/*
 * Contract for rows with width, length and height, each paired with its own unit id; OlcuBoyutu
 * names those three dimensions as 0 to 2.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Interfaces
{
    using System;
    public interface IOlculuSatir
    {
        Double En { get; set; }
        Double Boy { get; set; }
        Double Yukseklik { get; set; }
        Int32 EnBirimId { get; set; }
        Int32 BoyBirimId { get; set; }
        Int32 YukseklikBirimId { get; set; }
    }

    public enum OlcuBoyutu
    {
        En = 0,
        Boy = 1,
        Yukseklik = 2
    }
}
