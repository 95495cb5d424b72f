/*
 * Fans out domain events to a fixed pair of notifiers: additions, changes, deletions and state
 * changes for recipes, offers, cost slips, production, work orders, shipments and many definition
 * records. Each public method takes a record id, a description text and the acting user id. It
 * passes all three unchanged to the method of the same name on every notifier. The notifier list
 * is rebuilt from the shared unit of work on every access, so no notifier object outlives a single
 * event. Each notifier call returns before the next one starts, in list order.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.Infrastructure.Modules.Notifications;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Keeps no state besides the unit of work. Callers fire one method per event and need nothing
    /// set up beyond construction.
    /// </summary>
    public class NotificationService
    {
        /// <summary>
        /// Handed to both notifiers each time the list is built, so they work on the same unit of
        /// work this service was constructed with.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        /// <summary>
        /// Expression-bodied property, so every read builds a new list and two new notifiers,
        /// AuditLogNotifier first and WebhookNotifier second. Each event method reads it once, so
        /// any state a notifier keeps is dropped after that event. Adding an entry here makes every
        /// event method reach the new notifier with no other change.
        /// </summary>
        private List<INotifier> Notifiers => new List<INotifier>
        {
            new AuditLogNotifier(_velnonix),
            new WebhookNotifier(_velnonix)
        };
        /// <summary>
        /// No null check is made. The stored reference goes as-is into each notifier built later.
        /// </summary>
        public NotificationService(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }
        /// <summary>
        /// Reçete bilgisi eklendiğinde çalışır.
        /// </summary>
        public void ReceteEklendi(int receteId, string aciklama, int kullaniciId)
        {
            // Notifiers is read once here, giving a fresh pair for this event. The loop calls
            // AuditLogNotifier before WebhookNotifier.
            foreach (var item in Notifiers)
            {
                // If a notifier throws, the exception leaves this method and any later notifier in
                // the list is not called for this event.
                item.ReceteEklendi(receteId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Reçete bilgisi değiştirildiğinde çalışır.
        /// </summary>
        public void ReceteDegistirildi(int receteId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The recipe id, description and user id pass through untouched. This service does
                // no lookup or validation of its own.
                item.ReceteDegistirildi(receteId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Reçete bilgisi silindiğinde çalışır.
        /// </summary>
        public void ReceteSilindi(int receteId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Deletion goes out only by id. The removed record itself is not passed, so
                // receivers get only the id and the text.
                item.ReceteSilindi(receteId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Teklif bilgisi eklendiğinde çalışır.
        /// </summary>
        public void TeklifEklendi(int teklifId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Offer events use the same three-argument shape as recipe events. Only the method
                // name tells the receivers which kind of record changed.
                item.TeklifEklendi(teklifId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Teklif bilgisi değiştirildiğinde çalışır.
        /// </summary>
        public void TeklifDegistirildi(int teklifId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Both int arguments travel side by side, so swapping the offer id and the user id
                // would still compile. Their order must match the parameters.
                item.TeklifDegistirildi(teklifId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Teklif bilgisi silindiğinde çalışır.
        /// </summary>
        public void TeklifSilindi(int teklifId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Forwarded in the same order as every other event, the audit notifier first.
                item.TeklifSilindi(teklifId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Fişi bilgisi eklendiğinde çalışır.
        /// </summary>
        public void MaliyetFisiEklendi(int maliyetFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A cost slip id goes in the first slot. No check is made that it exists or is
                // non-zero.
                item.MaliyetFisiEklendi(maliyetFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Fişi bilgisi değiştirildiğinde çalışır.
        /// </summary>
        public void MaliyetFisiDegistirildi(int maliyetFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Change events for cost slips reach both notifiers even when the description is
                // empty or null. This layer does not inspect the text.
                item.MaliyetFisiDegistirildi(maliyetFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Fişi bilgisi silindiğinde çalışır.
        /// </summary>
        public void MaliyetFisiSilindi(int maliyetFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The cost slip deletion is forwarded like any other. Nothing here runs after the
                // loop, so the method ends when the last notifier returns.
                item.MaliyetFisiSilindi(maliyetFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Dağıtımı Fişi bilgisi eklendiğinde çalışır.
        /// </summary>
        public void MaliyetDagitimFisiEklendi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Distribution slips have their own method set, separate from plain cost slips,
                // although both take the same argument types.
                item.MaliyetDagitimFisiEklendi(maliyetDagitimFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Dağıtımı Fişi bilgisi değiştirildiğinde çalışır.
        /// </summary>
        public void MaliyetDagitimFisiDegistirildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The distribution slip id is passed through unchanged to each notifier built for
                // this call.
                item.MaliyetDagitimFisiDegistirildi(maliyetDagitimFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Dağıtımı Fişi bilgisi silindiğinde çalışır.
        /// </summary>
        public void MaliyetDagitimFisiSilindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Deletion of a distribution slip goes to the same two notifiers in the same order
                // as its creation.
                item.MaliyetDagitimFisiSilindi(maliyetDagitimFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Dağıtımı yapıldığında çalışır.
        /// </summary>
        public void MaliyetDagitimiYapildi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Takes the distribution slip id rather than a separate id, so this event and the
                // slip events share one id space.
                item.MaliyetDagitimiYapildi(maliyetDagitimFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Maliyet Dağıtımı geri alındığında çalışır.
        /// </summary>
        public void MaliyetDagitimiGeriAlindi(int maliyetDagitimFisiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The undo of a distribution carries the same slip id as the distribution itself,
                // so receivers can pair the two events.
                item.MaliyetDagitimiGeriAlindi(maliyetDagitimFisiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi eklendiğinde çalışır.
        /// </summary>
        public void UretimEklendi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Production events start here. Every one takes the production id first and the
                // acting user id last.
                item.UretimEklendi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi değiştirildiğinde çalışır.
        /// </summary>
        public void UretimDegistirildi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A production change reaches both notifiers. A failure in the audit notifier
                // keeps it from the webhook notifier.
                item.UretimDegistirildi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi silindiğinde çalışır.
        /// </summary>
        public void UretimSilindi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Deletion is forwarded with only the id and text. The production record is not
                // loaded here.
                item.UretimSilindi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi iptal edildiğinde çalışır.
        /// </summary>
        public void UretimIptalEdildi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Cancellation is a separate event from deletion, so receivers can tell the two
                // apart by method alone.
                item.UretimIptalEdildi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi başlatıldığında çalışır.
        /// </summary>
        public void UretimBaslatildi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The production start is forwarded with the caller's description unchanged.
                item.UretimBaslatildi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi tamamlandığında çalışır.
        /// </summary>
        public void UretimTamamlandi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Completion uses the same production id as the start event, letting receivers
                // match the pair.
                item.UretimTamamlandi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi durduruldu
        /// </summary>
        public void UretimDurduruldu(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Stopping a production is its own method, distinct from cancellation and
                // completion.
                item.UretimDurduruldu(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi ERP'ye işlendiğinde çalışır
        /// </summary>
        public void UretimERPFisiIslendi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Posting to the ERP side is reported under the production id, not under any ERP
                // slip number.
                item.UretimERPFisiIslendi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim bilgisi ERP'den geri alındığında çalışır
        /// </summary>
        public void UretimERPFisiGeriAlindi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Reversal of the ERP posting reuses the production id, so it lines up with the
                // earlier posting event.
                item.UretimERPFisiGeriAlindi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Uretim ERP fişleri güncellendiğinde çalışır
        /// </summary>
        public void UretimERPFisleriGuncellendi(int uretimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // An update of the ERP slips is a third ERP event next to posting and reversal,
                // still keyed by production id.
                item.UretimERPFisleriGuncellendi(uretimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri iptal edildiğinde çalışır
        /// </summary>
        public void IsEmriIptalEdildi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Work order events take the work order id. Cancellation is forwarded first to the
                // audit notifier.
                item.IsEmriIptalEdildi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri başlatıldığında çalışır
        /// </summary>
        public void IsEmriBaslatildi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The work order start goes through the fresh notifier pair built for this call.
                item.IsEmriBaslatildi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri tamamlandığında çalışır
        /// </summary>
        public void IsEmriTamamlandi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Completion of a work order carries the same id as its start.
                item.IsEmriTamamlandi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri durdurulduğunda çalışır
        /// </summary>
        public void IsEmriDurduruldu(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A stopped work order is reported separately from one that is put aside, which
                // has the next method.
                item.IsEmriDurduruldu(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri park edildiğinde çalışır
        /// </summary>
        public void IsEmriParkaAlindi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Putting a work order aside is its own event with the same argument shape.
                item.IsEmriParkaAlindi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri istasyonu kapatıldığında çalışır
        /// </summary>
        public void IsEmriIstasyonuKapatildi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Closing the work order's station is still keyed by the work order id, not by a
                // station id.
                item.IsEmriIstasyonuKapatildi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri sevk eklendiğinde çalışır
        /// </summary>
        public void IsEmriSevkEklendi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Adding a shipment line to a work order is reported under the work order id.
                item.IsEmriSevkEklendi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri sevk silindiğinde çalışır
        /// </summary>
        public void IsEmriSevkSilindi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Removal of that shipment line mirrors the addition and uses the same id.
                item.IsEmriSevkSilindi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Sevk fişi eklendiğinde çalışır
        /// </summary>
        public void SevkFisiEklendi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Although this is a shipment slip event, the first parameter is named isEmriId
                // and is forwarded as it stands.
                item.SevkFisiEklendi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Sevk fişi silindiğinde çalışır
        /// </summary>
        public void SevkFisiSilindi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The shipment slip deletion passes the same isEmriId value that its creation
                // passed.
                item.SevkFisiSilindi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Sevk bilgisi ERP'ye işlendiğinde çalışır
        /// </summary>
        public void SevkERPFisiIslendi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The ERP posting of a shipment is keyed by isEmriId, like the other shipment slip
                // events.
                item.SevkERPFisiIslendi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Sevk bilgisi ERP'den geri alındığında çalışır
        /// </summary>
        public void SevkERPFisiGeriAlindi(int isEmriId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The shipment ERP reversal reuses isEmriId, so receivers can pair it with the
                // posting event.
                item.SevkERPFisiGeriAlindi(isEmriId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri makine durdurulduğunda çalışır
        /// </summary>
        public void IsEmriMakineDurduruldu(int isEmriMakineId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Machine events on a work order take the machine row's own id, isEmriMakineId,
                // not the work order id.
                item.IsEmriMakineDurduruldu(isEmriMakineId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Is Emri makine başlatıldığında çalışır
        /// </summary>
        public void IsEmriMakineBaslatildi(int isEmriMakineId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The machine restart carries the same machine row id as the stop event.
                item.IsEmriMakineBaslatildi(isEmriMakineId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Kullanıcı eklendiğinde çalışır.
        /// </summary>
        public void KullaniciEklendi(int kayitId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // kayitId is the user record that changed and kullaniciId is the one acting. Both
                // are ints, so argument order matters.
                item.KullaniciEklendi(kayitId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Kullanıcı değiştirildiğinde çalışır.
        /// </summary>
        public void KullaniciDegistirildi(int kayitId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A user change forwards both ids unchanged, even when they are the same user.
                item.KullaniciDegistirildi(kayitId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Kullanıcı silindiğinde çalışır.
        /// </summary>
        public void KullaniciSilindi(int kayitId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The user deletion is forwarded with the deleted record's id in the first slot.
                item.KullaniciSilindi(kayitId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Masraf eklendiğinde çalışır.
        /// </summary>
        public void MasrafEklendi(int masrafId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Cost card events take the cost card id. MasrafService reads the same record
                // type.
                item.MasrafEklendi(masrafId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Masraf değiştirildiğinde çalışır.
        /// </summary>
        public void MasrafDegistirildi(int masrafId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A cost card change reaches both notifiers in the fixed order.
                item.MasrafDegistirildi(masrafId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Masraf silindiğinde çalışır.
        /// </summary>
        public void MasrafSilindi(int masrafId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The cost card deletion sends only the id, so receivers cannot read the removed
                // record from this call.
                item.MasrafSilindi(masrafId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Rota eklendiğinde çalışır.
        /// </summary>
        public void RotaEklendi(int rotaId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Route events take the route id first.
                item.RotaEklendi(rotaId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Rota değiştirildiğinde çalışır.
        /// </summary>
        public void RotaDegistirildi(int rotaId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A route change here is distinct from a route plan change further down, though
                // both pass a rotaId.
                item.RotaDegistirildi(rotaId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Rota silindiğinde çalışır.
        /// </summary>
        public void RotaSilindi(int rotaId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The route deletion goes to the audit notifier first, then to the webhook
                // notifier.
                item.RotaSilindi(rotaId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Operasyon eklendiğinde çalışır.
        /// </summary>
        public void OperasyonEklendi(int operasyonId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Operation events follow the same add, change and delete triple as the other
                // definitions.
                item.OperasyonEklendi(operasyonId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Operasyon değiştirildiğinde çalışır.
        /// </summary>
        public void OperasyonDegistirildi(int operasyonId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The operation id and the texts pass through unchanged.
                item.OperasyonDegistirildi(operasyonId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Operasyon silindiğinde çalışır.
        /// </summary>
        public void OperasyonSilindi(int operasyonId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Operation deletion is forwarded with no check that the id was ever added.
                item.OperasyonSilindi(operasyonId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// İstasyon eklendiğinde çalışır.
        /// </summary>
        public void IstasyonEklendi(int istasyonId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Station events take the station id.
                item.IstasyonEklendi(istasyonId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// İstasyon değiştirildiğinde çalışır.
        /// </summary>
        public void IstasyonDegistirildi(int istasyonId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A station change goes to the freshly built notifier pair.
                item.IstasyonDegistirildi(istasyonId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// İstasyon silindiğinde çalışır.
        /// </summary>
        public void IstasyonSilindi(int istasyonId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Station deletion ends the station triple and behaves like the others.
                item.IstasyonSilindi(istasyonId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Rota plani değiştiğinde çalışır.
        /// </summary>
        public void RotaPlaniDegistirildi(int rotaId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Takes the route id, the same value the route events use, so only the method
                // tells the plan change apart.
                item.RotaPlaniDegistirildi(rotaId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Webhook eklendiğinde çalışır.
        /// </summary>
        public void WebhookEklendi(int webhookId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Webhook definition events go to both notifiers, including WebhookNotifier
                // itself.
                item.WebhookEklendi(webhookId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Webhook değiştirildiğinde çalışır.
        /// </summary>
        public void WebhookDegistirildi(int webhookId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A change to a webhook definition is forwarded like any other record change.
                item.WebhookDegistirildi(webhookId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Webhook silindiğinde çalışır.
        /// </summary>
        public void WebhookSilindi(int webhookId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Webhook deletion is sent to WebhookNotifier too, since the list has no filter by
                // event.
                item.WebhookSilindi(webhookId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Operatör eklendiğinde çalışır.
        /// </summary>
        public void OperatorEklendi(int operatorNo, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Operator events take operatorNo rather than an id, and it fills the same first
                // slot.
                item.OperatorEklendi(operatorNo, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Operatör değiştirildiğinde çalışır.
        /// </summary>
        public void OperatorDegistirildi(int operatorNo, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The operator number is forwarded unchanged on a change.
                item.OperatorDegistirildi(operatorNo, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Operatör silindiğinde çalışır.
        /// </summary>
        public void OperatorSilindi(int operatorNo, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Deletion passes the operator number, matching the add and change events.
                item.OperatorSilindi(operatorNo, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Bölüm eklendiğinde çalışır.
        /// </summary>
        public void BolumEklendi(int bolumId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Department events take the department id.
                item.BolumEklendi(bolumId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Bölüm değiştirildiğinde çalışır.
        /// </summary>
        public void BolumDegistirildi(int bolumId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A department change reaches both notifiers in order.
                item.BolumDegistirildi(bolumId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Bölüm silindiğinde çalışır.
        /// </summary>
        public void BolumSilindi(int bolumId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The department deletion behaves like every other deletion here.
                item.BolumSilindi(bolumId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tarif eklendiğinde çalışır.
        /// </summary>
        public void TarifEklendi(int tarifId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Recipe-definition events under the Tarif name are separate from the Recete
                // methods above.
                item.TarifEklendi(tarifId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tarif değiştirildiğinde çalışır.
        /// </summary>
        public void TarifDegistirildi(int tarifId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A Tarif change is forwarded with its own id.
                item.TarifDegistirildi(tarifId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tarif silindiğinde çalışır.
        /// </summary>
        public void TarifSilindi(int tarifId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A Tarif deletion goes out with only the id and text.
                item.TarifSilindi(tarifId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Stok Hareket Özel Kodu eklendiğinde çalışır.
        /// </summary>
        public void HareketOzelKodEklendi(int hareketOzelKodId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The stock movement special code has its own triple, separate from the general
                // special code below.
                item.HareketOzelKodEklendi(hareketOzelKodId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Stok Hareket Özel Kodu değiştirildiğinde çalışır.
        /// </summary>
        public void HareketOzelKodDegistirildi(int hareketOzelKodId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A change to a movement special code is forwarded unchanged.
                item.HareketOzelKodDegistirildi(hareketOzelKodId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Stok Hareket Özel Kodu silindiğinde çalışır.
        /// </summary>
        public void HareketOzelKodSilindi(int hareketOzelKodId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The movement special code deletion goes to both notifiers.
                item.HareketOzelKodSilindi(hareketOzelKodId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Statu eklendiğinde çalışır.
        /// </summary>
        public void StatuEklendi(int statuId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Status events take the status id.
                item.StatuEklendi(statuId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Statu değiştirildiğinde çalışır.
        /// </summary>
        public void StatuDegistirildi(int statuId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A status change passes through the per-call notifier pair.
                item.StatuDegistirildi(statuId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Statu silindiğinde çalışır.
        /// </summary>
        public void StatuSilindi(int statuId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The status deletion ends the status triple.
                item.StatuSilindi(statuId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Özel Kod eklendiğinde çalışır.
        /// </summary>
        public void OzelKodEklendi(int ozelKodId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // General special code events are distinct from both the movement and the
                // permission special codes.
                item.OzelKodEklendi(ozelKodId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Özel Kod değiştirildiğinde çalışır.
        /// </summary>
        public void OzelKodDegistirildi(int ozelKodId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A special code change forwards the caller's description unchanged.
                item.OzelKodDegistirildi(ozelKodId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Özel Kod silindiğinde çalışır.
        /// </summary>
        public void OzelKodSilindi(int ozelKodId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Special code deletion is sent in the fixed notifier order.
                item.OzelKodSilindi(ozelKodId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Yetki Özel Kod eklendiğinde çalışır.
        /// </summary>
        public void YetkiOzelKodEklendi(int yetkiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Permission special code events take the permission id.
                item.YetkiOzelKodEklendi(yetkiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Yetki Özel Kod değiştirildiğinde çalışır.
        /// </summary>
        public void YetkiOzelKodDegistirildi(int yetkiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A permission special code change reaches the audit notifier first.
                item.YetkiOzelKodDegistirildi(yetkiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Yetki Özel Kod silindiğinde çalışır.
        /// </summary>
        public void YetkiOzelKodSilindi(int yetkiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The permission special code deletion is forwarded like the others.
                item.YetkiOzelKodSilindi(yetkiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı Mamül Tanımı eklendiğinde çalışır.
        /// </summary>
        public void TartiMamulTanimEklendi(int tanimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Weighed product definition events take the definition id.
                item.TartiMamulTanimEklendi(tanimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı Mamül Tanımı değiştirildiğinde çalışır.
        /// </summary>
        public void TartiMamulTanimDegistirildi(int tanimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The definition change passes tanimId straight through.
                item.TartiMamulTanimDegistirildi(tanimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı Mamül Tanımı silindiğinde çalışır.
        /// </summary>
        public void TartiMamulTanimSilindi(int tanimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Deletion of a weighed product definition sends only its id.
                item.TartiMamulTanimSilindi(tanimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı Özelliği eklendiğinde çalışır.
        /// </summary>
        public void TartiOzellikEklendi(int tartiOzellikId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Scale property events are separate from the general property events further
                // down.
                item.TartiOzellikEklendi(tartiOzellikId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı Özelliği değiştirildiğinde çalışır.
        /// </summary>
        public void TartiOzellikDegistirildi(int tartiOzellikId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A scale property change is forwarded unchanged.
                item.TartiOzellikDegistirildi(tartiOzellikId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı Özelliği silindiğinde çalışır.
        /// </summary>
        public void TartiOzellikSilindi(int tartiOzellikId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The scale property deletion goes to both notifiers.
                item.TartiOzellikSilindi(tartiOzellikId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı eklendiğinde çalışır.
        /// </summary>
        public void TartiEklendi(int tartiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Scale events take the scale id itself.
                item.TartiEklendi(tartiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı değiştirildiğinde çalışır.
        /// </summary>
        public void TartiDegistirildi(int tartiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A scale change goes through the fresh notifier pair.
                item.TartiDegistirildi(tartiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Tartı silindiğinde çalışır.
        /// </summary>
        public void TartiSilindi(int tartiId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The scale deletion ends the scale triple.
                item.TartiSilindi(tartiId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Özellik eklendiğinde çalışır.
        /// </summary>
        public void OzellikEklendi(int ozellikId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // General property events use their own methods, distinct from the scale property
                // ones.
                item.OzellikEklendi(ozellikId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Özellik değiştirildiğinde çalışır.
        /// </summary>
        public void OzellikDegistirildi(int ozellikId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A property change forwards its id and text unchanged.
                item.OzellikDegistirildi(ozellikId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Özellik silindiğinde çalışır.
        /// </summary>
        public void OzellikSilindi(int ozellikId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Property deletion goes out in the fixed order.
                item.OzellikSilindi(ozellikId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Kalite Kontrol Tanımı eklendiğinde çalışır.
        /// </summary>
        public void KaliteKontrolTanimEklendi(int kkontrolId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Quality control definition events take kkontrolId.
                item.KaliteKontrolTanimEklendi(kkontrolId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Kalite Kontrol Tanımı değiştirildiğinde çalışır.
        /// </summary>
        public void KaliteKontrolTanimDegistirildi(int kkontrolId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A quality control definition change is passed through unchanged.
                item.KaliteKontrolTanimDegistirildi(kkontrolId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Kalite Kontrol Tanımı silindiğinde çalışır.
        /// </summary>
        public void KaliteKontrolTanimSilindi(int kkontrolId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The quality control definition deletion is forwarded to both notifiers.
                item.KaliteKontrolTanimSilindi(kkontrolId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Paket eklendiğinde çalışır.
        /// </summary>
        public void PaketEklendi(int paketId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Package events take the package id.
                item.PaketEklendi(paketId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Paket değiştirildiğinde çalışır.
        /// </summary>
        public void PaketDegistirildi(int paketId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A package change reaches both notifiers in list order.
                item.PaketDegistirildi(paketId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Paket silindiğinde çalışır.
        /// </summary>
        public void PaketSilindi(int paketId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Package deletion sends only the id and description.
                item.PaketSilindi(paketId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// TeklifDurumu eklendiğinde çalışır.
        /// </summary>
        public void TeklifDurumuEklendi(int teklifDurumId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // Offer status definitions have their own triple, separate from the offer events
                // themselves.
                item.TeklifDurumuEklendi(teklifDurumId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// TeklifDurumu değiştirildiğinde çalışır.
        /// </summary>
        public void TeklifDurumuDegistirildi(int teklifDurumId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // An offer status change is forwarded with its own id.
                item.TeklifDurumuDegistirildi(teklifDurumId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// TeklifDurumu silindiğinde çalışır.
        /// </summary>
        public void TeklifDurumuSilindi(int teklifDurumId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The offer status deletion goes out like the other deletions.
                item.TeklifDurumuSilindi(teklifDurumId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Harici veri tanımı eklendiğinde çalışır.
        /// </summary>
        public void HariciVeriTanimEklendi(int tanimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // External data definition events reuse the tanimId parameter name but are a
                // separate method set from the weighed product definitions.
                item.HariciVeriTanimEklendi(tanimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Harici veri tanımı değiştirildiğinde çalışır.
        /// </summary>
        public void HariciVeriTanimDegistirildi(int tanimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // A change to an external data definition passes through unchanged.
                item.HariciVeriTanimDegistirildi(tanimId, aciklama, kullaniciId);
            }
        }
        /// <summary>
        /// Harici veri tanımı silindiğinde çalışır.
        /// </summary>
        public void HariciVeriTanimSilindi(int tanimId, string aciklama, int kullaniciId)
        {
            foreach (var item in Notifiers)
            {
                // The last event method. Like every other one, it ends once the last notifier in
                // the list returns.
                item.HariciVeriTanimSilindi(tanimId, aciklama, kullaniciId);
            }
        }
    }
}
