/*
 * Turns domain events into audit-log rows. Every public method takes a record key, a description
 * text and the acting user's id, adds a fixed LogKayitModulTur value and a fixed VELNONIXIslemTuru
 * value, and forwards all five to the private LogKaydiEkle helper. The helper stamps the current
 * local time, builds one AuditLog and passes it to AuditLogDb.Ekle on the unit of work given to
 * the constructor, which is the only state the class holds. No method reads, filters or validates
 * its arguments, and none returns anything, so persisting the rows is left to whoever owns the
 * unit of work.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.Modules.Notifications
{
    /// <summary>
    /// Every public member is a one-line forwarder that differs from the others only in its two
    /// enum constants. A new event therefore needs a matching VELNONIXIslemTuru member and a chosen
    /// LogKayitModulTur value before it compiles.
    /// </summary>
    public class AuditLogNotifier : INotifier
    {
        /// <summary>
        /// This is the only field. Every row written by this instance goes through its AuditLogDb
        /// member, and the class calls nothing else on it.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        /// <summary>
        /// Stores the reference as given, with no null check. A null unit of work is not noticed
        /// here and only fails when the first event method reaches LogKaydiEkle.
        /// </summary>
        public AuditLogNotifier(VELNONIXUnitOfWork velnonix) => _velnonix = velnonix;

        /// <summary>
        /// Single place where audit rows are built. kayitId is stored unchanged and has no fixed
        /// link to modul or tur, so what the number refers to depends entirely on which public
        /// method made the call.
        /// </summary>
        private void LogKaydiEkle(LogKayitModulTur modul, VELNONIXIslemTuru tur, int kayitId, string aciklama, int kullaniciId)
        {
            // Tarih is filled from DateTime.Now, the machine's local clock at the moment of this
            // call, not a time supplied by the caller. Aciklama and the two ids are copied as
            // passed, including zero or a null description.
            _velnonix.AuditLogDb.Ekle(new AuditLog
            {
                Modul = modul,
                Tur = tur,
                KayitId = kayitId,
                Aciklama = aciklama,
                Tarih = DateTime.Now,
                KullaniciId = kullaniciId
            });
        }

        #region Recete

        // INotifier

        public void ReceteEklendi(int receteId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Recete, VELNONIXIslemTuru.ReceteEklendi, receteId, aciklama, kullaniciId);
        /// <summary>
        /// The three Recete methods share LogKayitModulTur.Recete and differ only in Tur, so a
        /// create, change and delete on the same recipe give three rows with equal KayitId.
        /// </summary>
        public void ReceteDegistirildi(int receteId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Recete, VELNONIXIslemTuru.ReceteDegistirildi, receteId, aciklama, kullaniciId);
        public void ReceteSilindi(int receteId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Recete, VELNONIXIslemTuru.ReceteSilindi, receteId, aciklama, kullaniciId);

        #endregion Recete

        #region Teklif

        /// <summary>
        /// Worked case: TeklifSilindi(42, "note", 7) adds a row with Modul Teklif, Tur
        /// TeklifSilindi, KayitId 42, Aciklama "note", KullaniciId 7 and Tarih set to the current
        /// local time.
        /// </summary>
        public void TeklifEklendi(int teklifId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Teklif, VELNONIXIslemTuru.TeklifEklendi, teklifId, aciklama, kullaniciId);
        public void TeklifDegistirildi(int teklifId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Teklif, VELNONIXIslemTuru.TeklifDegistirildi, teklifId, aciklama, kullaniciId);
        public void TeklifSilindi(int teklifId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Teklif, VELNONIXIslemTuru.TeklifSilindi, teklifId, aciklama, kullaniciId);

        #endregion Teklif

        #region Maliyet

        /// <summary>
        /// All Maliyet methods share one module value. Rows for the slip and for the distribution
        /// slip are told apart only by Tur, since their KayitId comes from different parameters
        /// (maliyetFisiId versus maliyetDagitimFisiId).
        /// </summary>
        public void MaliyetFisiEklendi(int maliyetFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetFisiEklendi, maliyetFisiId, aciklama, kullaniciId);
        public void MaliyetFisiDegistirildi(int maliyetFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetFisiDegistirildi, maliyetFisiId, aciklama, kullaniciId);
        public void MaliyetFisiSilindi(int maliyetFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetFisiSilindi, maliyetFisiId, aciklama, kullaniciId);
        /// <summary>
        /// The distribution-slip triple keys on maliyetDagitimFisiId, so an id of 3 here and an id
        /// of 3 in the line-46 triple name different records under the same Modul.
        /// </summary>
        public void MaliyetDagitimFisiEklendi(int maliyetDagitimFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetDagitimFisiEklendi, maliyetDagitimFisiId, aciklama, kullaniciId);
        public void MaliyetDagitimFisiDegistirildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetDagitimFisiDegistirildi, maliyetDagitimFisiId, aciklama, kullaniciId);
        public void MaliyetDagitimFisiSilindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetDagitimFisiSilindi, maliyetDagitimFisiId, aciklama, kullaniciId);
        /// <summary>
        /// MaliyetDagitimiYapildi and MaliyetDagitimiGeriAlindi reuse the distribution-slip key.
        /// Applying and reversing distribution 3 therefore yields two rows with KayitId 3,
        /// separated only by Tur and Tarih.
        /// </summary>
        public void MaliyetDagitimiYapildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetDagitimiYapildi, maliyetDagitimFisiId, aciklama, kullaniciId);
        public void MaliyetDagitimiGeriAlindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Maliyet, VELNONIXIslemTuru.MaliyetDagitimiGeriAlindi, maliyetDagitimFisiId, aciklama, kullaniciId);

        #endregion Maliyet

        #region Uretim

        /// <summary>
        /// Uretim lifecycle methods keep no state and check no transition. For example, calling
        /// UretimTamamlandi twice for id 5 simply adds two identical-looking rows with KayitId 5.
        /// </summary>
        public void UretimEklendi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimEklendi, uretimId, aciklama, kullaniciId);
        public void UretimDegistirildi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimDegistirildi, uretimId, aciklama, kullaniciId);
        public void UretimSilindi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimSilindi, uretimId, aciklama, kullaniciId);
        /// <summary>
        /// Cancel, start, complete and stop each write one row per call. The sequence of a
        /// production's states can only be rebuilt from these rows by ordering them on Tarih.
        /// </summary>
        public void UretimIptalEdildi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimIptalEdildi, uretimId, aciklama, kullaniciId);
        public void UretimBaslatildi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimBaslatildi, uretimId, aciklama, kullaniciId);
        public void UretimTamamlandi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimTamamlandi, uretimId, aciklama, kullaniciId);
        public void UretimDurduruldu(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimDurduruldu, uretimId, aciklama, kullaniciId);
        /// <summary>
        /// The three ERP methods still key on uretimId, so the row names the production record
        /// rather than any single ERP slip. Slip detail can only travel in aciklama.
        /// </summary>
        public void UretimERPFisiIslendi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimERPFisiIslendi, uretimId, aciklama, kullaniciId);
        public void UretimERPFisiGeriAlindi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimERPFisiGeriAlindi, uretimId, aciklama, kullaniciId);
        public void UretimERPFisleriGuncellendi(int uretimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Uretim, VELNONIXIslemTuru.UretimERPFisleriGuncellendi, uretimId, aciklama, kullaniciId);

        #endregion Uretim

        #region Operasyon

        /// <summary>
        /// These work-order events file under LogKayitModulTur.IsEmri, as does every method from
        /// the Rota region to the end of the class. A filter on Modul alone therefore mixes
        /// work-order rows with routing, station, quality and other definition rows.
        /// </summary>
        public void IsEmriIptalEdildi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriIptalEdildi, isEmriId, aciklama, kullaniciId);
        public void IsEmriBaslatildi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriBaslatildi, isEmriId, aciklama, kullaniciId);
        public void IsEmriTamamlandi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriTamamlandi, isEmriId, aciklama, kullaniciId);
        public void IsEmriDurduruldu(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriDurduruldu, isEmriId, aciklama, kullaniciId);
        /// <summary>
        /// Parking, like the neighbouring state methods, adds a row per call with no check of the
        /// previous state. Repeated or out-of-order calls are all recorded as given.
        /// </summary>
        public void IsEmriParkaAlindi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriParkaAlindi, isEmriId, aciklama, kullaniciId);
        public void IsEmriIstasyonuKapatildi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriIstasyonuKapatildi, isEmriId, aciklama, kullaniciId);
        public void IsEmriSevkEklendi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriSevkEklendi, isEmriId, aciklama, kullaniciId);
        public void IsEmriSevkSilindi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriSevkSilindi, isEmriId, aciklama, kullaniciId);
        /// <summary>
        /// SevkFisiEklendi through SevkERPFisiGeriAlindi take a parameter named isEmriId, and that
        /// value, not a slip key, becomes KayitId.
        /// </summary>
        public void SevkFisiEklendi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.SevkFisiEklendi, isEmriId, aciklama, kullaniciId);
        public void SevkFisiSilindi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.SevkFisiSilindi, isEmriId, aciklama, kullaniciId);
        public void SevkERPFisiIslendi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.SevkERPFisiIslendi, isEmriId, aciklama, kullaniciId);
        public void SevkERPFisiGeriAlindi(int isEmriId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.SevkERPFisiGeriAlindi, isEmriId, aciklama, kullaniciId);
        /// <summary>
        /// Both machine methods put isEmriMakineId into KayitId under the same IsEmri module. A
        /// KayitId of 12 may therefore name a work order or a work-order machine, and only Tur
        /// tells which.
        /// </summary>
        public void IsEmriMakineDurduruldu(int isEmriMakineId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriMakineDurduruldu, isEmriMakineId, aciklama, kullaniciId);
        public void IsEmriMakineBaslatildi(int isEmriMakineId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IsEmriMakineBaslatildi, isEmriMakineId, aciklama, kullaniciId);

        #endregion Operasyon

        #region Kullanici

        /// <summary>
        /// Here kayitId is the user record being added, changed or deleted, while kullaniciId is
        /// the user acting. Both are ints, so swapping them at a call site compiles and records the
        /// wrong pair.
        /// </summary>
        public void KullaniciEklendi(int kayitId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Kullanici, VELNONIXIslemTuru.KullaniciEklendi, kayitId, aciklama, kullaniciId);
        public void KullaniciDegistirildi(int kayitId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Kullanici, VELNONIXIslemTuru.KullaniciDegistirildi, kayitId, aciklama, kullaniciId);
        public void KullaniciSilindi(int kayitId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Kullanici, VELNONIXIslemTuru.KullaniciSilindi, kayitId, aciklama, kullaniciId);

        #endregion Kullanici

        #region Masraf

        /// <summary>
        /// Masraf has its own module value. Like the other create, change and delete triples, it
        /// passes masrafId straight through as KayitId.
        /// </summary>
        public void MasrafEklendi(int masrafId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Masraf, VELNONIXIslemTuru.MasrafEklendi, masrafId, aciklama, kullaniciId);
        public void MasrafDegistirildi(int masrafId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Masraf, VELNONIXIslemTuru.MasrafDegistirildi, masrafId, aciklama, kullaniciId);
        public void MasrafSilindi(int masrafId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.Masraf, VELNONIXIslemTuru.MasrafSilindi, masrafId, aciklama, kullaniciId);

        #endregion Masraf

        #region Rota

        /// <summary>
        /// Route definitions, like everything after this point, are filed under
        /// LogKayitModulTur.IsEmri rather than a module of their own, so only Tur separates them
        /// from work-order rows.
        /// </summary>
        public void RotaEklendi(int rotaId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.RotaEklendi, rotaId, aciklama, kullaniciId);
        public void RotaDegistirildi(int rotaId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.RotaDegistirildi, rotaId, aciklama, kullaniciId);
        public void RotaSilindi(int rotaId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.RotaSilindi, rotaId, aciklama, kullaniciId);

        #endregion Rota

        #region Operasyon

        /// <summary>
        /// This second region named Operasyon holds operation definitions, while the first one
        /// holds the IsEmri and Sevk methods. Both use the IsEmri module, and their Tur values
        /// differ.
        /// </summary>
        public void OperasyonEklendi(int operasyonId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OperasyonEklendi, operasyonId, aciklama, kullaniciId);
        public void OperasyonDegistirildi(int operasyonId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OperasyonDegistirildi, operasyonId, aciklama, kullaniciId);
        public void OperasyonSilindi(int operasyonId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OperasyonSilindi, operasyonId, aciklama, kullaniciId);

        #endregion Operasyon

        #region Istasyon

        /// <summary>
        /// The station triple keys on istasyonId, whereas IsEmriIstasyonuKapatildi keys on a
        /// work-order id. Rows that concern stations can therefore carry keys from two different
        /// sources.
        /// </summary>
        public void IstasyonEklendi(int istasyonId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IstasyonEklendi, istasyonId, aciklama, kullaniciId);
        public void IstasyonDegistirildi(int istasyonId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IstasyonDegistirildi, istasyonId, aciklama, kullaniciId);
        public void IstasyonSilindi(int istasyonId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.IstasyonSilindi, istasyonId, aciklama, kullaniciId);

        #endregion Istasyon

        #region RotaPlani

        /// <summary>
        /// Only a change event exists for the route plan, and it keys on rotaId, the same key the
        /// Rota triple uses. A route and its plan share KayitId and differ only in Tur.
        /// </summary>
        public void RotaPlaniDegistirildi(int rotaId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.RotaPlaniDegistirildi, rotaId, aciklama, kullaniciId);

        #endregion RotaPlani

        #region Webhook

        /// <summary>
        /// Adds an audit row and nothing more. No method in this class sends, calls or reads a
        /// webhook.
        /// </summary>
        public void WebhookEklendi(int webhookId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.WebhookEklendi, webhookId, aciklama, kullaniciId);
        public void WebhookDegistirildi(int webhookId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.WebhookDegistirildi, webhookId, aciklama, kullaniciId);
        public void WebhookSilindi(int webhookId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.WebhookSilindi, webhookId, aciklama, kullaniciId);

        #endregion Webhook

        #region Operator

        /// <summary>
        /// operatorNo is written into KayitId as passed, so for these three rows that column holds
        /// the operator number the caller supplies.
        /// </summary>
        public void OperatorEklendi(int operatorNo, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OperatorEklendi, operatorNo, aciklama, kullaniciId);
        public void OperatorDegistirildi(int operatorNo, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OperatorDegistirildi, operatorNo, aciklama, kullaniciId);
        public void OperatorSilindi(int operatorNo, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OperatorSilindi, operatorNo, aciklama, kullaniciId);

        #endregion Operator

        #region Bolum

        /// <summary>
        /// Department definitions follow the same triple pattern under the IsEmri module, with the
        /// department key stored as KayitId.
        /// </summary>
        public void BolumEklendi(int bolumId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.BolumEklendi, bolumId, aciklama, kullaniciId);
        public void BolumDegistirildi(int bolumId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.BolumDegistirildi, bolumId, aciklama, kullaniciId);
        public void BolumSilindi(int statuId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.BolumSilindi, statuId, aciklama, kullaniciId);

        #endregion Bolum

        #region Statu

        /// <summary>
        /// Status definitions are logged like the other definition triples. Reading them back
        /// requires filtering on the three Statu Tur values, because Modul is shared.
        /// </summary>
        public void StatuEklendi(int statuId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.StatuEklendi, statuId, aciklama, kullaniciId);
        public void StatuDegistirildi(int statuId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.StatuDegistirildi, statuId, aciklama, kullaniciId);
        public void StatuSilindi(int statuId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.StatuSilindi, statuId, aciklama, kullaniciId);

        #endregion Statu

        #region OzelKod
        /// <summary>
        /// OzelKod and YetkiOzelKod use separate Tur values.
        /// </summary>
        public void OzelKodEklendi(int ozelKodId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OzelKodEklendi, ozelKodId, aciklama, kullaniciId);
        public void OzelKodDegistirildi(int ozelKodId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OzelKodDegistirildi, ozelKodId, aciklama, kullaniciId);
        public void OzelKodSilindi(int ozelKodId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OzelKodSilindi, ozelKodId, aciklama, kullaniciId);

        /// <summary>
        /// The Yetki methods key on yetkiId, so their KayitId is not an OzelKod key, even though
        /// the region groups them together.
        /// </summary>
        public void YetkiOzelKodEklendi(int yetkiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.YetkiOzelKodEklendi, yetkiId, aciklama, kullaniciId);
        public void YetkiOzelKodDegistirildi(int yetkiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.YetkiOzelKodDegistirildi, yetkiId, aciklama, kullaniciId);
        public void YetkiOzelKodSilindi(int yetkiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.YetkiOzelKodSilindi, yetkiId, aciklama, kullaniciId);

        #endregion OzelKod

        #region Tarif

        /// <summary>
        /// Tarif triple follows the same forwarding pattern, with tarifId as KayitId and IsEmri as
        /// the module.
        /// </summary>
        public void TarifEklendi(int tarifId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TarifEklendi, tarifId, aciklama, kullaniciId);
        public void TarifDegistirildi(int tarifId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TarifDegistirildi, tarifId, aciklama, kullaniciId);
        public void TarifSilindi(int tarifId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TarifSilindi, tarifId, aciklama, kullaniciId);

        #endregion Tarif

        #region HareketOzelKod

        /// <summary>
        /// Movement-specific codes get their own Tur values, distinct from the OzelKod ones above,
        /// so the two kinds can be told apart despite sharing Modul.
        /// </summary>
        public void HareketOzelKodEklendi(int hareketOzelKodId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.HareketOzelKodEklendi, hareketOzelKodId, aciklama, kullaniciId);
        public void HareketOzelKodDegistirildi(int hareketOzelKodId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.HareketOzelKodDegistirildi, hareketOzelKodId, aciklama, kullaniciId);
        public void HareketOzelKodSilindi(int hareketOzelKodId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.HareketOzelKodSilindi, hareketOzelKodId, aciklama, kullaniciId);

        #endregion HareketOzelKod

        #region Canli Kalite

        /// <summary>
        /// Four definition kinds share this region, each with its own create, change and delete Tur
        /// values, all under IsEmri. This first triple keys on tanimId.
        /// </summary>
        public void TartiMamulTanimEklendi(int tanimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiMamulTanimEklendi, tanimId, aciklama, kullaniciId);
        public void TartiMamulTanimDegistirildi(int tanimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiMamulTanimDegistirildi, tanimId, aciklama, kullaniciId);
        public void TartiMamulTanimSilindi(int tanimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiMamulTanimSilindi, tanimId, aciklama, kullaniciId);

        /// <summary>
        /// Keys on tartiOzellikId. A row's KayitId is only meaningful together with one of these
        /// three Tur values.
        /// </summary>
        public void TartiOzellikEklendi(int tartiOzellikId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiOzellikEklendi, tartiOzellikId, aciklama, kullaniciId);
        public void TartiOzellikDegistirildi(int tartiOzellikId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiOzellikDegistirildi, tartiOzellikId, aciklama, kullaniciId);
        public void TartiOzellikSilindi(int tartiOzellikId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiOzellikSilindi, tartiOzellikId, aciklama, kullaniciId);

        /// <summary>
        /// Keys on tartiId. Equal ids across the four triples in this region name different
        /// records.
        /// </summary>
        public void TartiEklendi(int tartiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiEklendi, tartiId, aciklama, kullaniciId);
        public void TartiDegistirildi(int tartiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiDegistirildi, tartiId, aciklama, kullaniciId);
        public void TartiSilindi(int tartiId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TartiSilindi, tartiId, aciklama, kullaniciId);

        /// <summary>
        /// Keys on ozellikId, kept apart from the TartiOzellik triple only by Tur.
        /// </summary>
        public void OzellikEklendi(int ozellikId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OzellikEklendi, ozellikId, aciklama, kullaniciId);
        public void OzellikDegistirildi(int ozellikId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OzellikDegistirildi, ozellikId, aciklama, kullaniciId);
        public void OzellikSilindi(int ozellikId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.OzellikSilindi, ozellikId, aciklama, kullaniciId);

        /// <summary>
        /// Keys on kkontrolId. This is the last triple of the region, and each call adds exactly
        /// one row.
        /// </summary>
        public void KaliteKontrolTanimEklendi(int kkontrolId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.KaliteKontrolTanimEklendi, kkontrolId, aciklama, kullaniciId);
        public void KaliteKontrolTanimDegistirildi(int kkontrolId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.KaliteKontrolTanimDegistirildi, kkontrolId, aciklama, kullaniciId);
        public void KaliteKontrolTanimSilindi(int kkontrolId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.KaliteKontrolTanimSilindi, kkontrolId, aciklama, kullaniciId);

        #endregion Canli Kalite

        #region Paket

        /// <summary>
        /// Package definitions follow the standard triple, with paketId stored as KayitId.
        /// </summary>
        public void PaketEklendi(int paketId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.PaketEklendi, paketId, aciklama, kullaniciId);
        public void PaketDegistirildi(int paketId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.PaketDegistirildi, paketId, aciklama, kullaniciId);
        public void PaketSilindi(int paketId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.PaketSilindi, paketId, aciklama, kullaniciId);

        #endregion Paket

        #region TeklifDurumu

        /// <summary>
        /// The Teklif methods near the top file under LogKayitModulTur.Teklif, but these
        /// offer-status definitions file under IsEmri. A filter on the Teklif module does not
        /// return them.
        /// </summary>
        public void TeklifDurumuEklendi(int teklifDurumId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TeklifDurumuEklendi, teklifDurumId, aciklama, kullaniciId);
        public void TeklifDurumuDegistirildi(int teklifDurumId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TeklifDurumuDegistirildi, teklifDurumId, aciklama, kullaniciId);
        public void TeklifDurumuSilindi(int teklifDurumId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.TeklifDurumuSilindi, teklifDurumId, aciklama, kullaniciId);

        #endregion TeklifDurumu

        #region HariciVeri

        /// <summary>
        /// External-data definitions close the class with the same pattern. tanimId becomes
        /// KayitId, and the HariciVeriTanim Tur values separate these rows from the TartiMamulTanim
        /// rows, which also use a tanimId key.
        /// </summary>
        public void HariciVeriTanimEklendi(int tanimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.HariciVeriTanimEklendi, tanimId, aciklama, kullaniciId);
        public void HariciVeriTanimDegistirildi(int tanimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.HariciVeriTanimDegistirildi, tanimId, aciklama, kullaniciId);
        public void HariciVeriTanimSilindi(int tanimId, string aciklama, int kullaniciId) => LogKaydiEkle(LogKayitModulTur.IsEmri, VELNONIXIslemTuru.HariciVeriTanimSilindi, tanimId, aciklama, kullaniciId);

        #endregion HariciVeri
    }
}
