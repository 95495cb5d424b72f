namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
/// <summary>
/// Zero is the default, an ERP-sourced count document.
/// </summary>
public enum SayimFisiTuru : short
{
    ERPSayimFisi = 0, //ERP ile aktarılan Fiş
    SELNOTIADuzenlemeSayimFisi = 1 //SELNOTIA manuel girilen Düzenleme Fişi
}
