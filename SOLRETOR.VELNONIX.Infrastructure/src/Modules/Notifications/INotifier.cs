/*
 * Event hooks that report changes to many kinds of records. Every member returns void and takes
 * the same three arguments: an int identifying the record, a string description and an int user
 * id. Callers get nothing back from a call. Because all signatures match, only the chosen method
 * tells one event from another, and the compiler cannot catch an id passed to the wrong method.
 * Adding a member here means every implementing class must implement it.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.Modules.Notifications
{
    public interface INotifier
    {
        //Recete
        void ReceteEklendi(int receteId, string aciklama, int kullaniciId);
        /// <summary>
        /// The description and user id pass through unchanged; nothing in the interface constrains
        /// their content, so null or empty strings are allowed by the signature.
        /// </summary>
        void ReceteDegistirildi(int receteId, string aciklama, int kullaniciId);
        void ReceteSilindi(int receteId, string aciklama, int kullaniciId);

        //Teklif


        void TeklifEklendi(int teklifId, string aciklama, int kullaniciId);
        /// <summary>
        /// Change and delete events take the same record id as the add event, so one id can be
        /// reported through all three in turn.
        /// </summary>
        void TeklifDegistirildi(int teklifId, string aciklama, int kullaniciId);
        void TeklifSilindi(int teklifId, string aciklama, int kullaniciId);

        //Maliyet
        void MaliyetFisiEklendi(int maliyetFisiId, string aciklama, int kullaniciId);
        /// <summary>
        /// All three members of this group take the same int id type, so only the method name
        /// separates one event from another.
        /// </summary>
        void MaliyetFisiDegistirildi(int maliyetFisiId, string aciklama, int kullaniciId);
        void MaliyetFisiSilindi(int maliyetFisiId, string aciklama, int kullaniciId);

        //Masraf
        void MaliyetDagitimFisiEklendi(int maliyetDagitimFisiId, string aciklama, int kullaniciId);
        void MaliyetDagitimFisiDegistirildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId);
        void MaliyetDagitimFisiSilindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId);
        /// <summary>
        /// Beyond add, change and delete, this group has two more events that share the same id
        /// type and are reported through separate methods.
        /// </summary>
        void MaliyetDagitimiYapildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId);
        void MaliyetDagitimiGeriAlindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId);

        //Uretim Emri
        void UretimEklendi(int uretimId, string aciklama, int kullaniciId);
        void UretimDegistirildi(int uretimId, string aciklama, int kullaniciId);
        void UretimSilindi(int uretimId, string aciklama, int kullaniciId);
        /// <summary>
        /// These members report changes of a production record's state rather than edits. Each is a
        /// separate method, so an implementer handles each one on its own.
        /// </summary>
        void UretimIptalEdildi(int uretimId, string aciklama, int kullaniciId);
        void UretimBaslatildi(int uretimId, string aciklama, int kullaniciId);
        void UretimTamamlandi(int uretimId, string aciklama, int kullaniciId);
        void UretimDurduruldu(int uretimId, string aciklama, int kullaniciId);
        /// <summary>
        /// The ERP receipt events also take the production record's id, not the id of an ERP
        /// receipt.
        /// </summary>
        void UretimERPFisiIslendi(int uretimId, string aciklama, int kullaniciId);
        void UretimERPFisiGeriAlindi(int uretimId, string aciklama, int kullaniciId);
        void UretimERPFisleriGuncellendi(int uretimId, string aciklama, int kullaniciId);

        //Is Emri
        void IsEmriIptalEdildi(int isEmriId, string aciklama, int kullaniciId);
        /// <summary>
        /// The start, complete, stop, park and close events all take the same int id and have the
        /// same shape.
        /// </summary>
        void IsEmriBaslatildi(int isEmriId, string aciklama, int kullaniciId);
        void IsEmriTamamlandi(int isEmriId, string aciklama, int kullaniciId);
        void IsEmriDurduruldu(int isEmriId, string aciklama, int kullaniciId);
        void IsEmriParkaAlindi(int isEmriId, string aciklama, int kullaniciId);
        void IsEmriIstasyonuKapatildi(int isEmriId, string aciklama, int kullaniciId);

        //Is Sevk
        void IsEmriSevkEklendi(int isEmriId, string aciklama, int kullaniciId);
        /// <summary>
        /// Every member of this group, the receipt events included, takes a parameter named
        /// isEmriId.
        /// </summary>
        void IsEmriSevkSilindi(int isEmriId, string aciklama, int kullaniciId);
        void SevkFisiEklendi(int isEmriId, string aciklama, int kullaniciId);
        void SevkFisiSilindi(int isEmriId, string aciklama, int kullaniciId);
        void SevkERPFisiIslendi(int isEmriId, string aciklama, int kullaniciId);
        void SevkERPFisiGeriAlindi(int isEmriId, string aciklama, int kullaniciId);

        //Is Emir Makine
        void IsEmriMakineDurduruldu(int isEmriMakineId, string aciklama, int kullaniciId);
        /// <summary>
        /// These two take an id named isEmriMakineId, which has the same int type as the ids in the
        /// group above.
        /// </summary>
        void IsEmriMakineBaslatildi(int isEmriMakineId, string aciklama, int kullaniciId);

        //Kullanici
        void KullaniciEklendi(int kayitId, string aciklama, int kullaniciId);
        /// <summary>
        /// This group's parameter is named kayitId; it is still the first int argument, like the
        /// other ids.
        /// </summary>
        void KullaniciDegistirildi(int kayitId, string aciklama, int kullaniciId);
        void KullaniciSilindi(int kayitId, string aciklama, int kullaniciId);

        //Masraf
        void MasrafEklendi(int masrafId, string aciklama, int kullaniciId);
        void MasrafDegistirildi(int masrafId, string aciklama, int kullaniciId);
        void MasrafSilindi(int masrafId, string aciklama, int kullaniciId);

        //Rota
        void RotaEklendi(int rotaId, string aciklama, int kullaniciId);
        /// <summary>
        /// The route events here and RotaPlaniDegistirildi below both take a parameter named
        /// rotaId.
        /// </summary>
        void RotaDegistirildi(int rotaId, string aciklama, int kullaniciId);
        void RotaSilindi(int rotaId, string aciklama, int kullaniciId);

        //Operasyon
        void OperasyonEklendi(int operasyonId, string aciklama, int kullaniciId);
        void OperasyonDegistirildi(int operasyonId, string aciklama, int kullaniciId);
        void OperasyonSilindi(int operasyonId, string aciklama, int kullaniciId);

        //Istasyon
        void IstasyonEklendi(int istasyonId, string aciklama, int kullaniciId);
        void IstasyonDegistirildi(int istasyonId, string aciklama, int kullaniciId);
        void IstasyonSilindi(int istasyonId, string aciklama, int kullaniciId);

        //Planlama
        void RotaPlaniDegistirildi(int rotaId, string aciklama, int kullaniciId);

        //Webhook
        void WebhookEklendi(int webhookId, string aciklama, int kullaniciId);
        void WebhookDegistirildi(int webhookId, string aciklama, int kullaniciId);
        void WebhookSilindi(int webhookId, string aciklama, int kullaniciId);
        /// <summary>
        /// The operator events take operatorNo as their first argument, yet it has the same int
        /// type and position as the ids elsewhere.
        /// </summary>
        void OperatorEklendi(int operatorNo, string aciklama, int kullaniciId);
        void OperatorDegistirildi(int operatorNo, string aciklama, int kullaniciId);
        void OperatorSilindi(int operatorNo, string aciklama, int kullaniciId);
        /// <summary>
        /// In this group, delete is declared before add; declaration order in an interface has no
        /// effect on calls or on implementers.
        /// </summary>
        void BolumSilindi(int bolumId, string aciklama, int kullaniciId);
        void BolumEklendi(int bolumId, string aciklama, int kullaniciId);
        void BolumDegistirildi(int bolumId, string aciklama, int kullaniciId);

        void TarifEklendi(int tarifId, string aciklama, int kullaniciId);
        void TarifDegistirildi(int tarifId, string aciklama, int kullaniciId);
        void TarifSilindi(int tarifId, string aciklama, int kullaniciId);

        /// <summary>
        /// The code, status and authorization groups that follow repeat the same add, change and
        /// delete pattern.
        /// </summary>
        void HareketOzelKodEklendi(int hareketOzelKodId, string aciklama, int kullaniciId);
        void HareketOzelKodDegistirildi(int hareketOzelKodId, string aciklama, int kullaniciId);
        void HareketOzelKodSilindi(int hareketOzelKodId, string aciklama, int kullaniciId);

        void StatuEklendi(int statuId, string aciklama, int kullaniciId);
        void StatuDegistirildi(int statuId, string aciklama, int kullaniciId);
        void StatuSilindi(int statuId, string aciklama, int kullaniciId);

        void OzelKodEklendi(int ozelKodId, string aciklama, int kullaniciId);
        void OzelKodDegistirildi(int ozelKodId, string aciklama, int kullaniciId);
        void OzelKodSilindi(int ozelKodId, string aciklama, int kullaniciId);

        void YetkiOzelKodEklendi(int yetkiId, string aciklama, int kullaniciId);
        void YetkiOzelKodDegistirildi(int yetkiId, string aciklama, int kullaniciId);
        void YetkiOzelKodSilindi(int yetkiId, string aciklama, int kullaniciId);

        /// <summary>
        /// This group's id parameter is named tarimId.
        /// </summary>
        void TartiMamulTanimEklendi(int tarimId, string aciklama, int kullaniciId);
        void TartiMamulTanimDegistirildi(int tarimId, string aciklama, int kullaniciId);
        void TartiMamulTanimSilindi(int tarimId, string aciklama, int kullaniciId);

        void TartiOzellikEklendi(int tartiOzellikId, string aciklama, int kullaniciId);
        void TartiOzellikDegistirildi(int tartiOzellikId, string aciklama, int kullaniciId);
        void TartiOzellikSilindi(int tartiOzellikId, string aciklama, int kullaniciId);

        void TartiEklendi(int tartiId, string aciklama, int kullaniciId);
        void TartiDegistirildi(int tartiId, string aciklama, int kullaniciId);
        void TartiSilindi(int tartiId, string aciklama, int kullaniciId);

        void OzellikEklendi(int ozellikId, string aciklama, int kullaniciId);
        void OzellikDegistirildi(int ozellikId, string aciklama, int kullaniciId);
        void OzellikSilindi(int ozellikId, string aciklama, int kullaniciId);

        void KaliteKontrolTanimEklendi(int kkontrolId, string aciklama, int kullaniciId);
        void KaliteKontrolTanimDegistirildi(int kkontrolId, string aciklama, int kullaniciId);
        void KaliteKontrolTanimSilindi(int kkontrolId, string aciklama, int kullaniciId);

        void PaketEklendi(int paketId, string aciklama, int kullaniciId);
        void PaketDegistirildi(int paketId, string aciklama, int kullaniciId);
        void PaketSilindi(int paketId, string aciklama, int kullaniciId);

        void TeklifDurumuEklendi(int teklifDurumId, string aciklama, int kullaniciId);
        void TeklifDurumuDegistirildi(int teklifDurumId, string aciklama, int kullaniciId);
        void TeklifDurumuSilindi(int teklifDurumId, string aciklama, int kullaniciId);

        /// <summary>
        /// This group's id parameter is named tartiId, the same name the scale events above use.
        /// </summary>
        void HariciVeriTanimEklendi(int tartiId, string aciklama, int kullaniciId);
        void HariciVeriTanimDegistirildi(int tartiId, string aciklama, int kullaniciId);
        void HariciVeriTanimSilindi(int tartiId, string aciklama, int kullaniciId);
    }
}
