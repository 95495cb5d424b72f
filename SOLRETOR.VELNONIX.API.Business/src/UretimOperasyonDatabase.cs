/*
 * Reads production route operation-station records, changes an operation's status and records that
 * change as an operation movement. DurumGuncelle writes the new status, then moves the parent
 * production order to Basladi if it is waiting or stopped, and updates the order's start or finish
 * date. MamulOperasyonDurumGuncelle wraps that call: it checks that the record exists, updates the
 * status, and inserts a movement row. That movement row carries copied route, operation and
 * station details and the time elapsed since the previous movement. Failures surface as
 * CriticalSqlResultException rather than a false return.
 */
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using SOLRETOR.VELNONIX.API.Core.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class UretimOperasyonDatabase : DatabaseBaseUretim
    {
        public UretimOperasyonDatabase(string database) : base(database) { }

        public List<UretimRotaOperasyonIstasyon> UretimOperasyonlari()
        {
            return Database.GetTable<UretimRotaOperasyonIstasyon>().Select().ToList();
        }

        /// <summary>
        /// Filters on the URTREF column, so only operations belonging to that production order are
        /// returned.
        /// </summary>
        public List<UretimRotaOperasyonIstasyon> UretimOperasyonlari(int uretimId)
        {
            return Database.GetTable<UretimRotaOperasyonIstasyon>().Select()
                .Where("URTREF = @uretimId", new DbParameter("@uretimId", uretimId))
                .ToList();
        }

        /// <summary>
        /// Returns null when no row has the given ID; matching rows are materialized before the
        /// first is taken.
        /// </summary>
        public UretimRotaOperasyonIstasyon FirstOrDefault(int id)
        {
            return Database.GetTable<UretimRotaOperasyonIstasyon>().Select()
                .Where("ID = @id", new DbParameter("@id", id))
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns true only when exactly one row changed, and throws when more than one did. The
        /// parent order changes below run after the status write.
        /// </summary>
        public bool DurumGuncelle(int id, OperasyonDurumu durum)
        {
            var sql = "UPDATE URTROY SET DRM = @durum WHERE ID = @id";

            DbParameter prmDurum = new DbParameter("@durum", durum);
            DbParameter prmId = new DbParameter("@id", id);
            int result = Database.ExecuteNonQuery(sql, prmDurum, prmId);

            if (result > 1)
            {
                throw new CriticalSqlResultException(result, prmDurum, prmId);
            }

            // The production helper is built from UretimCalismaVeritabani, so order updates target
            // that database.
            UretimDatabase daUret = new UretimDatabase(UretimCalismaVeritabani);

            // The row is re-read after the update because only the ID is known here, and the
            // parent order reference is needed.
            var urtRoy = FirstOrDefault(id);

            Uretim uret = daUret.Uretim(urtRoy.UretimReferansi);
            // Any operation status change moves the parent production order to Basladi if it is
            // still waiting or stopped.
            if (uret.Durum == UretimDurumu.Beklemede || uret.Durum == UretimDurumu.Durduruldu)
                daUret.DurumGuncelle(uret.Id, UretimDurumu.Basladi);

            // Baslatildi sets the order's start date on the first operation start; Tamamlandi sets
            // its finish date once all operations are complete.
            if (durum == OperasyonDurumu.Baslatildi)
            {
                daUret.IlkOperasyonBaslangicindaBaslamaTarihiGuncelle(urtRoy.UretimReferansi);
            }
            else if (durum == OperasyonDurumu.Tamamlandi)
            {
                daUret.TumOperasyonlarTamamlandiIseBitisTarihiniGuncelle(urtRoy.UretimReferansi);
            }

            return result == 1;
        }

        /// <summary>
        /// Order matters: the lookup runs first, so an unknown ID throws before anything is
        /// written. Then DurumGuncelle updates the status and the parent order, and finally one
        /// movement is inserted. Returns true or throws.
        /// </summary>
        public bool MamulOperasyonDurumGuncelle(int urtroyId, OperasyonDurumu durum, Core.RequestParameters.OperasyonDurumGuncelle parametre)
        {
            var urtroyRecord = FirstOrDefault(urtroyId);
            if (urtroyRecord == null)
                throw new CriticalSqlResultException("Verilen parametre ile üretim operasyon durumu (URTROY) kaydı bulunamadı. Id: " + urtroyId);

            bool result = DurumGuncelle(urtroyId, durum);

            if (!result)
            {
                throw new CriticalSqlResultException("Üretim operasyon durumu (URTROY) güncellenemedi. Id: " + urtroyId);
            }

            OperasyonHareketiDatabase daHareket = new OperasyonHareketiDatabase(UretimCalismaVeritabani);
            // Read before the new movement is inserted, so it is the preceding movement for this
            // order, operation and sequence number.
            var sonOperasyonHareketi = daHareket.SonOperasyonHareketiniAl(urtroyRecord.UretimReferansi, urtroyRecord.OperasyonId, urtroyRecord.OperasyonSiraNumarasi);

            // Islem is a direct cast of the status, so the two enums must share numeric values.
            // Null reason texts become empty strings, and operator references [4, 7] become "4,7".
            OperasyonHareketi hareket = new OperasyonHareketi()
            {
                Islem = (OperasyonHareketiIslem)durum,
                IslemAciklama = durum.ToString(),
                Gerekce = parametre.Gerekce ?? String.Empty,
                GerekceDeger = parametre.GerekceDeger ?? String.Empty,
                KullaniciId = parametre.KullaniciId,
                OperatorId = 0,
                OperatorIdListe = parametre.OperatorReferanslari == null ? String.Empty : String.Join(",", parametre.OperatorReferanslari),
                RotaId = urtroyRecord.RotaId,
                RotaNo = urtroyRecord.RotaNumarasi,
                RotaAciklamasi = urtroyRecord.Rota,
                OperasyonId = urtroyRecord.OperasyonId,
                OperasyonNo = urtroyRecord.OperasyonNumarasi,
                OperasyonAciklamasi = urtroyRecord.Operasyon,
                OperasyonSiraNumarasi = urtroyRecord.OperasyonSiraNumarasi,
                IstasyonId = urtroyRecord.IstasyonId,
                IstasyonNo = urtroyRecord.IstasyonNumarasi,
                IstasyonAciklamasi = urtroyRecord.Istasyon,
                UretimId = urtroyRecord.UretimReferansi,
                GecenZamanTuru = GecenZamanTuru.Bekleme,
                Tarih = DateTime.Now,
            };

            if (sonOperasyonHareketi != null)
            {
                DateTime now = DateTime.Now;

                // The four fields are components of one TimeSpan taken from a single now, not
                // totals. For example, 1 day 2 hours 30 minutes 5 seconds gives 1, 2, 30 and 5.
                hareket.SureGun = now.Subtract(sonOperasyonHareketi.Tarih).Days;
                hareket.SureSaat = now.Subtract(sonOperasyonHareketi.Tarih).Hours;
                hareket.SureDakika = now.Subtract(sonOperasyonHareketi.Tarih).Minutes;
                hareket.SureSaniye = now.Subtract(sonOperasyonHareketi.Tarih).Seconds;

                // Elapsed time after a start is working time (Calisma); otherwise, including when
                // no prior movement exists, it stays waiting time (Bekleme).
                if (sonOperasyonHareketi.Islem == OperasyonHareketiIslem.Baslatildi) // Başlat
                    hareket.GecenZamanTuru = GecenZamanTuru.Calisma; // Çalışma
            }

            // A false result from Ekle is turned into an exception, after the status update has
            // already run.
            bool hareketEkle = daHareket.Ekle(hareket);

            if (!hareketEkle)
            {
                throw new CriticalSqlResultException("Operasyon hareketi eklenemedi. Id: " + urtroyId);
            }

            return true;
        }

    }

}
