/*
 * Fans each domain event out to the webhooks that the unit of work's WebhookDb returns from
 * AktifKayitlariBul, adding one WebhookTask per webhook through WebhookTaskDb. Every public event
 * method forwards a fixed VELNONIXIslemTuru member, the caller's record id and the description to
 * the private WebhookTaskEkle, which holds all of the class's logic. The unit of work given to the
 * constructor is the only state, and all reads and writes go through it. This class contains no
 * HTTP sending code, so the tasks are delivered wherever WebhookTask records are consumed. The
 * event methods need no call order, and nothing here checks for duplicate tasks.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Text.Json;

namespace SOLRETOR.VELNONIX.Infrastructure.Modules.Notifications
{
    /// <summary>
    /// Implements INotifier by turning every domain event into queued webhook tasks. Each public
    /// method is a one-line mapping from an event to an VELNONIXIslemTuru value. The id argument is
    /// passed through unchanged as KayitId, so the kind of record it refers to depends on the event
    /// type.
    /// </summary>
    public class WebhookNotifier : INotifier
    {
        /// <summary>
        /// Shared unit of work that gives access to both WebhookDb, used for reading the webhook
        /// list, and WebhookTaskDb, used for adding tasks. Every event call reads from one
        /// repository and writes to the other, so both must belong to this same instance for a
        /// caller to see the new tasks alongside any other changes made through it.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        /// <summary>
        /// The unit of work is stored as given. Its lifetime and scope belong to the caller or
        /// container that builds this notifier.
        /// </summary>
        public WebhookNotifier(VELNONIXUnitOfWork velnonix)
        {
            // No null check is made here. A null unit of work only fails later, when the first
            // event method reaches WebhookTaskEkle and reads _velnonix.WebhookDb.
            _velnonix = velnonix;
        }

        /// <summary>
        /// Shared worker behind every event method. It returns nothing and reports no count. When
        /// the lookup returns no webhooks, the loop body never runs and the call quietly adds
        /// nothing. For example, three webhooks and one event call give three tasks that carry the
        /// same payload but different WebhookId values.
        /// </summary>
        private void WebhookTaskEkle(VELNONIXIslemTuru tur, int kayitId, string aciklama, int kullaniciId)
        {
            // The webhook list is fetched fresh on every event call rather than cached in a field.
            // A webhook that the lookup starts or stops returning takes effect from the next
            // event, with no need to rebuild the notifier.
            foreach (Webhook webhook in _velnonix.WebhookDb.AktifKayitlariBul())
            {
                // System.Text.Json keeps the anonymous type's property names as written when no
                // naming policy is set. For example, ReceteEklendi with id 42 and description "x"
                // serializes to {"KartTurAdi":"ReceteEklendi","KayitId":42,"Aciklama":"x"}. A null
                // description is written as JSON null. An enum value with no named member turns
                // into its number through ToString.
                string payload = JsonSerializer.Serialize(new { KartTurAdi = tur.ToString(), KayitId = kayitId, Aciklama = aciklama });

                // The enum value is stored in Action as well as being written into the payload, so
                // tasks can be filtered by event type without parsing the JSON.
                WebhookTask webhookTask = new WebhookTask
                {
                    WebhookId = webhook.Id,
                    Action = tur,
                    Payload = payload,
                    CreatedDate = DateTime.Now
                };
                // Tasks are added one at a time inside the loop. If an addition throws, the
                // webhooks handled before it already have their tasks, and the rest are never
                // reached.
                _velnonix.WebhookTaskDb.Ekle(webhookTask);
            }
        }

        /// <summary>
        /// Every event method has the same shape. Adding a new event needs a matching VELNONIXIslemTuru
        /// member, because the payload's KartTurAdi comes from that member's name.
        /// </summary>
        public void ReceteEklendi(int receteId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.ReceteEklendi, receteId, aciklama, kullaniciId);
        }

        /// <summary>
        /// A change to a recipe produces a task of the same shape as an addition. Receivers can
        /// only tell the two apart by KartTurAdi, since the payload carries no record contents.
        /// </summary>
        public void ReceteDegistirildi(int receteId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.ReceteDegistirildi, receteId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The id of a deleted record is still sent as KayitId, so receivers cannot assume that the
        /// record can be looked up afterwards.
        /// </summary>
        public void ReceteSilindi(int receteId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.ReceteSilindi, receteId, aciklama, kullaniciId);
        }

        /// <summary>
        /// For the Teklif events, KayitId is the offer id that the caller passes in.
        /// </summary>
        public void TeklifEklendi(int teklifId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TeklifEklendi, teklifId, aciklama, kullaniciId);
        }

        public void TeklifDegistirildi(int teklifId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TeklifDegistirildi, teklifId, aciklama, kullaniciId);
        }

        public void TeklifSilindi(int teklifId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TeklifSilindi, teklifId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The MaliyetFisi and MaliyetDagitimFisi groups each cover adding, changing and deleting
        /// their own record kind. Each group passes its own id through as KayitId.
        /// </summary>
        public void MaliyetFisiEklendi(int maliyetFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetFisiEklendi, maliyetFisiId, aciklama, kullaniciId);
        }

        public void MaliyetFisiDegistirildi(int maliyetFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetFisiDegistirildi, maliyetFisiId, aciklama, kullaniciId);
        }

        public void MaliyetFisiSilindi(int maliyetFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetFisiSilindi, maliyetFisiId, aciklama, kullaniciId);
        }

        public void MaliyetDagitimFisiEklendi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetDagitimFisiEklendi, maliyetDagitimFisiId, aciklama, kullaniciId);
        }

        public void MaliyetDagitimFisiDegistirildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetDagitimFisiDegistirildi, maliyetDagitimFisiId, aciklama, kullaniciId);
        }

        public void MaliyetDagitimFisiSilindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetDagitimFisiSilindi, maliyetDagitimFisiId, aciklama, kullaniciId);
        }

        /// <summary>
        /// Performing and reversing a cost distribution both take the distribution slip id. Both
        /// also produce the same payload shape as the slip's own add, change and delete events.
        /// </summary>
        public void MaliyetDagitimiYapildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetDagitimiYapildi, maliyetDagitimFisiId, aciklama, kullaniciId);
        }

        public void MaliyetDagitimiGeriAlindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MaliyetDagitimiGeriAlindi, maliyetDagitimFisiId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The Uretim methods send the production id as KayitId for both the record events and the
        /// lifecycle changes (cancel, start, complete, stop).
        /// </summary>
        public void UretimEklendi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimEklendi, uretimId, aciklama, kullaniciId);
        }

        public void UretimDegistirildi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimDegistirildi, uretimId, aciklama, kullaniciId);
        }

        public void UretimSilindi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimSilindi, uretimId, aciklama, kullaniciId);
        }

        public void UretimIptalEdildi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimIptalEdildi, uretimId, aciklama, kullaniciId);
        }

        public void UretimBaslatildi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimBaslatildi, uretimId, aciklama, kullaniciId);
        }

        public void UretimTamamlandi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimTamamlandi, uretimId, aciklama, kullaniciId);
        }

        public void UretimDurduruldu(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimDurduruldu, uretimId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The three ERP slip events for production still send the production id, not the id of an
        /// ERP slip. Receivers that need the slip itself must look it up starting from the
        /// production record.
        /// </summary>
        public void UretimERPFisiIslendi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimERPFisiIslendi, uretimId, aciklama, kullaniciId);
        }

        public void UretimERPFisiGeriAlindi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimERPFisiGeriAlindi, uretimId, aciklama, kullaniciId);
        }

        public void UretimERPFisleriGuncellendi(int uretimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.UretimERPFisleriGuncellendi, uretimId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The IsEmri methods take a work order id. Station closing and shipment adding or removing
        /// are reported under that work order id, not under a station or shipment id.
        /// </summary>
        public void IsEmriIptalEdildi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriIptalEdildi, isEmriId, aciklama, kullaniciId);
        }

        public void IsEmriBaslatildi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriBaslatildi, isEmriId, aciklama, kullaniciId);
        }

        public void IsEmriTamamlandi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriTamamlandi, isEmriId, aciklama, kullaniciId);
        }

        public void IsEmriDurduruldu(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriDurduruldu, isEmriId, aciklama, kullaniciId);
        }

        public void IsEmriParkaAlindi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriParkaAlindi, isEmriId, aciklama, kullaniciId);
        }

        public void IsEmriIstasyonuKapatildi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriIstasyonuKapatildi, isEmriId, aciklama, kullaniciId);
        }

        public void IsEmriSevkEklendi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriSevkEklendi, isEmriId, aciklama, kullaniciId);
        }

        public void IsEmriSevkSilindi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriSevkSilindi, isEmriId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The SevkFisi and SevkERPFisi methods take a parameter named isEmriId, which is passed on
        /// unchanged as KayitId. So for these events KayitId holds whatever value the caller
        /// supplies under that name.
        /// </summary>
        public void SevkFisiEklendi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.SevkFisiEklendi, isEmriId, aciklama, kullaniciId);
        }

        public void SevkFisiSilindi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.SevkFisiSilindi, isEmriId, aciklama, kullaniciId);
        }

        public void SevkERPFisiIslendi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.SevkERPFisiIslendi, isEmriId, aciklama, kullaniciId);
        }

        public void SevkERPFisiGeriAlindi(int isEmriId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.SevkERPFisiGeriAlindi, isEmriId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The two machine events take an isEmriMakineId. Their KayitId is therefore a different
        /// kind of id from the one sent by the plain IsEmri events, although the payload property
        /// name is the same.
        /// </summary>
        public void IsEmriMakineDurduruldu(int isEmriMakineId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriMakineDurduruldu, isEmriMakineId, aciklama, kullaniciId);
        }

        public void IsEmriMakineBaslatildi(int isEmriMakineId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IsEmriMakineBaslatildi, isEmriMakineId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The user events pass kayitId, which is the user record, while kullaniciId is the acting
        /// user. Only kayitId ends up in the payload.
        /// </summary>
        public void KullaniciEklendi(int kayitId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.KullaniciEklendi, kayitId, aciklama, kullaniciId);
        }

        public void KullaniciDegistirildi(int kayitId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.KullaniciDegistirildi, kayitId, aciklama, kullaniciId);
        }

        public void KullaniciSilindi(int kayitId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.KullaniciSilindi, kayitId, aciklama, kullaniciId);
        }

        /// <summary>
        /// Masraf, Rota, Operasyon and Istasyon each follow the same add, change and delete pattern
        /// as the groups above, with their own id sent as KayitId.
        /// </summary>
        public void MasrafEklendi(int masrafId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MasrafEklendi, masrafId, aciklama, kullaniciId);
        }

        public void MasrafDegistirildi(int masrafId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MasrafDegistirildi, masrafId, aciklama, kullaniciId);
        }

        public void MasrafSilindi(int masrafId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.MasrafSilindi, masrafId, aciklama, kullaniciId);
        }

        public void RotaEklendi(int rotaId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.RotaEklendi, rotaId, aciklama, kullaniciId);
        }

        public void RotaDegistirildi(int rotaId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.RotaDegistirildi, rotaId, aciklama, kullaniciId);
        }

        public void RotaSilindi(int rotaId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.RotaSilindi, rotaId, aciklama, kullaniciId);
        }

        public void OperasyonEklendi(int operasyonId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OperasyonEklendi, operasyonId, aciklama, kullaniciId);
        }

        public void OperasyonDegistirildi(int operasyonId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OperasyonDegistirildi, operasyonId, aciklama, kullaniciId);
        }

        public void OperasyonSilindi(int operasyonId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OperasyonSilindi, operasyonId, aciklama, kullaniciId);
        }

        public void IstasyonEklendi(int istasyonId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IstasyonEklendi, istasyonId, aciklama, kullaniciId);
        }

        public void IstasyonDegistirildi(int istasyonId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IstasyonDegistirildi, istasyonId, aciklama, kullaniciId);
        }

        public void IstasyonSilindi(int istasyonId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.IstasyonSilindi, istasyonId, aciklama, kullaniciId);
        }

        /// <summary>
        /// A route plan change sends the route id, so it shares a KayitId space with the
        /// RotaEklendi, RotaDegistirildi and RotaSilindi events.
        /// </summary>
        public void RotaPlaniDegistirildi(int rotaId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.RotaPlaniDegistirildi, rotaId, aciklama, kullaniciId);
        }

        /// <summary>
        /// Webhook add, change and delete events are themselves sent to the webhooks that
        /// WebhookTaskEkle fetches at call time. Whether a webhook that was just added or removed
        /// is in that list depends on what AktifKayitlariBul returns at that moment.
        /// </summary>
        public void WebhookEklendi(int webhookId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.WebhookEklendi, webhookId, aciklama, kullaniciId);
        }

        public void WebhookDegistirildi(int webhookId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.WebhookDegistirildi, webhookId, aciklama, kullaniciId);
        }

        public void WebhookSilindi(int webhookId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.WebhookSilindi, webhookId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The operator events take operatorNo rather than a database id, and it travels as KayitId
        /// just like the ids of the other events.
        /// </summary>
        public void OperatorEklendi(int operatorNo, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OperatorEklendi, operatorNo, aciklama, kullaniciId);
        }

        public void OperatorDegistirildi(int operatorNo, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OperatorDegistirildi, operatorNo, aciklama, kullaniciId);
        }

        public void OperatorSilindi(int operatorNo, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OperatorSilindi, operatorNo, aciklama, kullaniciId);
        }

        public void BolumEklendi(int bolumId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.BolumEklendi, bolumId, aciklama, kullaniciId);
        }

        public void BolumDegistirildi(int bolumId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.BolumDegistirildi, bolumId, aciklama, kullaniciId);
        }

        public void BolumSilindi(int bolumId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.BolumSilindi, bolumId, aciklama, kullaniciId);
        }

        public void TarifEklendi(int tarifId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TarifEklendi, tarifId, aciklama, kullaniciId);
        }

        public void TarifDegistirildi(int tarifId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TarifDegistirildi, tarifId, aciklama, kullaniciId);
        }

        public void TarifSilindi(int tarifId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TarifSilindi, tarifId, aciklama, kullaniciId);
        }

        /// <summary>
        /// HareketOzelKod events pass an int code value as KayitId, so for these events KayitId is
        /// that code.
        /// </summary>
        public void HareketOzelKodEklendi(int hareketOzelKod, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.HareketOzelKodEklendi, hareketOzelKod, aciklama, kullaniciId);
        }

        public void HareketOzelKodDegistirildi(int hareketOzelKod, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.HareketOzelKodDegistirildi, hareketOzelKod, aciklama, kullaniciId);
        }

        public void HareketOzelKodSilindi(int hareketOzelKod, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.HareketOzelKodSilindi, hareketOzelKod, aciklama, kullaniciId);
        }

        public void StatuEklendi(int statuId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.StatuEklendi, statuId, aciklama, kullaniciId);
        }

        public void StatuDegistirildi(int statuId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.StatuDegistirildi, statuId, aciklama, kullaniciId);
        }

        public void StatuSilindi(int statuId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.StatuSilindi, statuId, aciklama, kullaniciId);
        }

        /// <summary>
        /// OzelKod and YetkiOzelKod are separate event kinds with separate enum members, so
        /// receivers can tell them apart through KartTurAdi even when their ids collide.
        /// </summary>
        public void OzelKodEklendi(int ozelKodId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OzelKodEklendi, ozelKodId, aciklama, kullaniciId);
        }

        public void OzelKodDegistirildi(int ozelKodId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OzelKodDegistirildi, ozelKodId, aciklama, kullaniciId);
        }

        public void OzelKodSilindi(int ozelKodId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OzelKodSilindi, ozelKodId, aciklama, kullaniciId);
        }

        public void YetkiOzelKodEklendi(int yetkiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.YetkiOzelKodEklendi, yetkiId, aciklama, kullaniciId);
        }

        public void YetkiOzelKodDegistirildi(int yetkiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.YetkiOzelKodDegistirildi, yetkiId, aciklama, kullaniciId);
        }

        public void YetkiOzelKodSilindi(int yetkiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.YetkiOzelKodSilindi, yetkiId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The Tarti, TartiOzellik and TartiMamulTanim groups each report adding, changing and
        /// deleting with their own id. The names of their enum members keep the three apart in the
        /// payload.
        /// </summary>
        public void TartiMamulTanimEklendi(int tanimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiMamulTanimEklendi, tanimId, aciklama, kullaniciId);
        }

        public void TartiMamulTanimDegistirildi(int tanimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiMamulTanimDegistirildi, tanimId, aciklama, kullaniciId);
        }

        public void TartiMamulTanimSilindi(int tanimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiMamulTanimSilindi, tanimId, aciklama, kullaniciId);
        }

        public void TartiOzellikEklendi(int tartiOzellikId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiOzellikEklendi, tartiOzellikId, aciklama, kullaniciId);
        }

        public void TartiOzellikDegistirildi(int tartiOzellikId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiOzellikDegistirildi, tartiOzellikId, aciklama, kullaniciId);
        }

        public void TartiOzellikSilindi(int tartiOzellikId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiOzellikSilindi, tartiOzellikId, aciklama, kullaniciId);
        }

        public void TartiEklendi(int tartiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiEklendi, tartiId, aciklama, kullaniciId);
        }

        public void TartiDegistirildi(int tartiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiDegistirildi, tartiId, aciklama, kullaniciId);
        }

        public void TartiSilindi(int tartiId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TartiSilindi, tartiId, aciklama, kullaniciId);
        }

        public void OzellikEklendi(int ozellikId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OzellikEklendi, ozellikId, aciklama, kullaniciId);
        }

        public void OzellikDegistirildi(int ozellikId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OzellikDegistirildi, ozellikId, aciklama, kullaniciId);
        }

        public void OzellikSilindi(int ozellikId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.OzellikSilindi, ozellikId, aciklama, kullaniciId);
        }

        /// <summary>
        /// Quality control definition events take the parameter named kkontrolId and send it as
        /// KayitId with no change.
        /// </summary>
        public void KaliteKontrolTanimEklendi(int kkontrolId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.KaliteKontrolTanimEklendi, kkontrolId, aciklama, kullaniciId);
        }

        public void KaliteKontrolTanimDegistirildi(int kkontrolId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.KaliteKontrolTanimDegistirildi, kkontrolId, aciklama, kullaniciId);
        }

        public void KaliteKontrolTanimSilindi(int kkontrolId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.KaliteKontrolTanimSilindi, kkontrolId, aciklama, kullaniciId);
        }

        public void PaketEklendi(int paketId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.PaketEklendi, paketId, aciklama, kullaniciId);
        }

        public void PaketDegistirildi(int paketId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.PaketDegistirildi, paketId, aciklama, kullaniciId);
        }

        public void PaketSilindi(int paketId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.PaketSilindi, paketId, aciklama, kullaniciId);
        }

        /// <summary>
        /// Offer status definitions are reported separately from the Teklif events above, and they
        /// carry the status id rather than an offer id.
        /// </summary>
        public void TeklifDurumuEklendi(int teklifDurumId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TeklifDurumuEklendi, teklifDurumId, aciklama, kullaniciId);
        }

        public void TeklifDurumuDegistirildi(int teklifDurumId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TeklifDurumuDegistirildi, teklifDurumId, aciklama, kullaniciId);
        }

        public void TeklifDurumuSilindi(int teklifDurumId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.TeklifDurumuSilindi, teklifDurumId, aciklama, kullaniciId);
        }

        /// <summary>
        /// The HariciVeriTanim events follow the same add, change and delete pattern, with the
        /// definition id sent as KayitId.
        /// </summary>
        public void HariciVeriTanimEklendi(int tanimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.HariciVeriTanimEklendi, tanimId, aciklama, kullaniciId);
        }

        public void HariciVeriTanimDegistirildi(int tanimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.HariciVeriTanimDegistirildi, tanimId, aciklama, kullaniciId);
        }

        /// <summary>
        /// Adding another event means writing one more method of this shape that passes a new enum
        /// member. Nothing else in the class needs to change, because WebhookTaskEkle takes the
        /// event type as a parameter.
        /// </summary>
        public void HariciVeriTanimSilindi(int tanimId, string aciklama, int kullaniciId)
        {
            WebhookTaskEkle(VELNONIXIslemTuru.HariciVeriTanimSilindi, tanimId, aciklama, kullaniciId);
        }

    }
}
