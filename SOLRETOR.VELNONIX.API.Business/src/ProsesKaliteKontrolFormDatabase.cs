/*
 * Builds process quality-control forms for a production order and saves them back. Get combines a
 * form definition, its fields in order, any values already saved under a record, the choice
 * options and the attached photos into one view model. Kaydet takes that model back: a missing
 * KayitId creates a record header, and a missing DegerId on a field inserts a value row instead of
 * updating one. Kaydet writes the header first because every value row needs its id, and it syncs
 * photos through GoruntuEkleSil only after the value row has an id. Kayitlar lists the saved
 * record headers for a production order.
 */
using SOLRETOR.VELNONIX.API.Core;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class ProsesKaliteKontrolFormDatabase : DatabaseBaseUretim
    {
        public ProsesKaliteKontrolFormDatabase(string database) : base(database)
        {

        }


        /// <summary>
        /// Returns every form definition with no filtering.
        /// </summary>
        public List<ProsesKaliteForm> Tanimlar()
        {
            return Database.GetTable<ProsesKaliteForm>().Select().ToList();
        }

        /// <summary>
        /// A null kayitId asks for a blank form, where each field shows its default value. A
        /// non-null kayitId loads that record's saved values. All ids must be 1 or greater.
        /// </summary>
        public ProsesKaliteKontrolFormViewModel Get(int uretimId, int formId, int? kayitId)
        {
            if (uretimId < 1)
                throw new ArgumentOutOfRangeException(nameof(uretimId));
            if (formId < 1)
                throw new ArgumentOutOfRangeException(nameof(formId));

            if (kayitId != null && kayitId.Value < 1)
                throw new ArgumentOutOfRangeException(nameof(kayitId));

            // A form id that matches no definition raises RecordNotFoundException rather than
            // returning null.
            var formTanimi = Database.GetTable<ProsesKaliteForm>().Select().Where($"ID = {formId}").ToList().FirstOrDefault();
            if (formTanimi == null)
                throw new RecordNotFoundException($"Prosses/Kalite Form tanımı bulunamadı. Id: {formId}");

            var form = new ProsesKaliteKontrolFormViewModel
            {
                KayitId = kayitId,
                UretimId = uretimId,
                FormId = formTanimi.Id,
                FormAdi = formTanimi.FormAdi,
                MamulResimleriniGoster = formTanimi.MamulResimleriniGoruntule,
                OzellikleriniGoster = formTanimi.OzellikleriGoruntule,
                AlanVeDegerler = new List<ProsesKaliteKontrolFormAlanDegerViewModel>()
            };

            // The fields are sorted by Sira in memory after the query, and that sort sets the
            // order of AlanVeDegerler in the returned form.
            var tumAlanlar = Database.GetTable<ProsesKaliteFormAlan>().Select().Where($"FORMID = {formTanimi.Id}").ToList().OrderBy(x => x.Sira).ToList();

            var degerler = new List<ProsesKaliteFormDeger>();
            // With no kayitId, degerler stays empty, so no field finds a stored value and each one
            // keeps VarsayilanDeger.
            if (kayitId.HasValue)
            {
                degerler = Database.GetTable<ProsesKaliteFormDeger>().Select().Where($"KAYITID = {kayitId.Value}").ToList();
            }

            foreach (var alan in tumAlanlar)
            {
                // If several value rows exist for the same field, only the first one found is
                // used.
                var deger = degerler.FirstOrDefault(x => x.FormAlanId == alan.Id);
                var viewModel = new ProsesKaliteKontrolFormAlanDegerViewModel
                {
                    AlanId = alan.Id,
                    AlanTuru = alan.Tur,
                    AlanAciklamasi = alan.AlanAdi,
                    Deger = alan.VarsayilanDeger,
                    BaslangicDeger = alan.BaslangicDeger,
                    BitisDeger = alan.BitisDeger,
                    EkAciklama = alan.EkAciklama,
                };
                // A stored value replaces the default and sets DegerId. Kaydet later reads DegerId
                // to choose an update over an insert.
                if (deger != null)
                {
                    viewModel.DegerId = deger.Id;
                    viewModel.Deger = deger.Deger;
                }

                // Options are read with a separate query for each Secenek field.
                if (viewModel.AlanTuru == ProsesKaliteKontrolFormAlanTuru.Secenek)
                {
                    var secenekler = Database.GetTable<ProsesKaliteFormAlanSecenek>().Select().Where($"FORMALANID = {viewModel.AlanId}").ToList();
                    viewModel.Secenekler = secenekler.Select(x => x.Deger).ToList();

                }
                else if (viewModel.AlanTuru == ProsesKaliteKontrolFormAlanTuru.EklenebilirGoruntu)
                {
                    // Photos hang on a value row, so a field with no saved value gets an empty
                    // list. Photos the client adds to it are inserted by GoruntuEkleSil on save.
                    if (viewModel.DegerId.HasValue)
                    {
                        viewModel.Goruntuler = Database.GetTable<ProsesKaliteFormFotograf>().Select().Where($"DEGERREF = {viewModel.DegerId.Value}").ToList();
                    }
                    else
                    {
                        viewModel.Goruntuler = new List<ProsesKaliteFormFotograf>();
                    }
                }

                form.AlanVeDegerler.Add(viewModel);
            }
            return form;
        }

        /// <summary>
        /// A null formId lists the records of all forms for the production order, newest first. For
        /// example, formId 3 and uretimId 10 give "FORMID = 3 AND URETIMID = 10" in the WHERE
        /// clause. The LEFT JOINs keep records whose user ids match no KULLANICI row; their user
        /// names come back null.
        /// </summary>
        public List<ProsesKaliteKontrolFormKaydiViewModel> Kayitlar(int? formId, int uretimId)
        {
            if (formId != null && formId.Value < 1)
                throw new ArgumentOutOfRangeException(nameof(formId));

            if (uretimId < 1)
                throw new ArgumentOutOfRangeException(nameof(uretimId));

            string query = $@"SELECT PROSESKALITEFORMKAYDI.ID AS Id
      ,PROSESKALITEFORMKAYDI.KAYIT_TARIHI AS KayitTarihi
      ,PROSESKALITEFORMKAYDI.KAYIT_KULID AS KaydedenKullaniciId
      ,KAYDEDEN.KULLANICI AS KaydedenKullanici
      ,PROSESKALITEFORMKAYDI.DUZENLEME_TARIHI AS DuzenlemeTarihi
      ,PROSESKALITEFORMKAYDI.DUZENLEME_KULID AS DuzenleyenKullaniciId
      ,DUZENLEYEN.KULLANICI AS DuzenleyenKullanici
      ,PROSESKALITEFORMKAYDI.STATUS AS Sonuc
FROM PROSESKALITEFORMKAYDI
LEFT JOIN KULLANICI KAYDEDEN ON KAYDEDEN.ID = PROSESKALITEFORMKAYDI.KAYIT_KULID
LEFT JOIN KULLANICI DUZENLEYEN ON DUZENLEYEN.ID = PROSESKALITEFORMKAYDI.DUZENLEME_KULID
WHERE {(formId != null ? $@"PROSESKALITEFORMKAYDI.FORMID = {formId.Value} AND" : string.Empty)}
	  PROSESKALITEFORMKAYDI.URETIMID = {uretimId}
ORDER BY PROSESKALITEFORMKAYDI.KAYIT_TARIHI DESC";
            return Database.Read<ProsesKaliteKontrolFormKaydiViewModel>(query);
        }


        /// <summary>
        /// A KayitId of null or 0 creates a new record header. Any other value must point to an
        /// existing header, which is then marked as edited.
        /// </summary>
        public void Kaydet(ProsesKaliteKontrolFormViewModel form, int kullaniciId)
        {

            int kayitId = -1;
            if (form.KayitId == null || form.KayitId.Value == 0)
            {
                var kayit = new ProsesKaliteFormKaydi
                {
                    UretimId = form.UretimId,
                    FormId = form.FormId,
                    KayitTarihi = DateTime.Now,
                    KaydedenKullaniciId = kullaniciId,
                    Status = form.Sonuc
                };
                // The new header id returned here is the KayitId that every value row inserted
                // below points to.
                kayitId = Database.InsertGetId(kayit);
            }
            else
            {
                // An unknown KayitId raises ArgumentException before anything is written.
                var kayit = Database.GetTable<ProsesKaliteFormKaydi>().Select().Where($"ID = {form.KayitId.Value}").ToList().FirstOrDefault();
                if (kayit == null)
                    throw new ArgumentException($"{form.KayitId} referanslı form kaydı bulunamadı.");

                kayitId = form.KayitId.Value;

                kayit.DuzenleyenKullaniciId = kullaniciId;
                kayit.DuzenlenmeTarihi = DateTime.Now;

                // Only the editor, the edit time (taken from the server clock) and the status
                // change. The creation fields stay as they were. A result of 0 means no row
                // matched the id.
                string q = @$"UPDATE PROSESKALITEFORMKAYDI
                SET DUZENLEME_KULID = @kullanici,
                    DUZENLEME_TARIHI = GETDATE(),
                    STATUS = @status
                WHERE ID = @id";

                var paramKullanici = new DbParameter("@kullanici", kullaniciId);
                var paramId = new DbParameter("@id", kayitId);
                var paramStatus = new DbParameter("@status", (short)form.Sonuc);


                var result = Database.ExecuteNonQuery(q, paramKullanici, paramId, paramStatus);
                if (result == 0)
                    throw new CriticalSqlResultException("Form kaydı güncellenemedi.");
            }

            // SabitGoruntu and Baslik fields get no value row. Only the other field types are
            // saved.
            var degerKaydedilecekAlanlar = form.AlanVeDegerler.Where(x => x.AlanTuru != ProsesKaliteKontrolFormAlanTuru.SabitGoruntu && x.AlanTuru != ProsesKaliteKontrolFormAlanTuru.Baslik).ToList();
            foreach (var alan in degerKaydedilecekAlanlar)
            {
                // A field with DegerId null or 0 has no stored row yet, so a new value row is
                // inserted under kayitId.
                if (alan.DegerId == null || alan.DegerId.Value == 0) //degeri yok, insert
                {
                    //ekle
                    var deger = new ProsesKaliteFormDeger
                    {
                        KayitId = kayitId,
                        FormAlanId = alan.AlanId,
                        Deger = alan.Deger
                    };
                    // The returned id is needed so that new photos attach to this value row.
                    var degerId = Database.InsertGetId(deger);
                    if (alan.AlanTuru == ProsesKaliteKontrolFormAlanTuru.EklenebilirGoruntu && alan.Goruntuler != null)
                    {
                        // A null Goruntuler list leaves the photos untouched. An empty list would
                        // remove every stored photo for this value.
                        GoruntuEkleSil(degerId, alan.Goruntuler);
                    }
                }
                else
                {
                    //güncelle
                    var q = "UPDATE PROSESKALITEFORMDEGER SET DEGER = @deger WHERE ID = @id AND KAYITID = @kayitId";
                    var p1 = new DbParameter("@deger", alan.Deger);
                    var p2 = new DbParameter("@id", alan.DegerId.Value);
                    var p3 = new DbParameter("@kayitId", kayitId);

                    bool basarili = Database.ExecuteNonQuery(q, p1, p2, p3) == 1;
                    if (!basarili)
                        throw new CriticalSqlResultException($"Değer güncellenemedi. Değer Id: {p2.Value}.");

                    if (alan.AlanTuru == ProsesKaliteKontrolFormAlanTuru.EklenebilirGoruntu && alan.Goruntuler != null)
                    {
                        GoruntuEkleSil(alan.DegerId.Value, alan.Goruntuler);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the stored photos with the given list by Id. Given photos with no stored match
        /// are inserted, and stored photos missing from the list are deleted. Photos present in
        /// both are not rewritten. For example, stored ids {5, 6} and given ids {6, 0}: the id 0
        /// photo is inserted, 5 is deleted and 6 is kept.
        /// </summary>
        void GoruntuEkleSil(int degerId, List<ProsesKaliteFormFotograf> goruntuler)
        {
            var mevcutGoruntuler = Database.GetTable<ProsesKaliteFormFotograf>().Select().Where($"DEGERREF = {degerId}").ToList();

            //eklenenleri bul (yeni => id:0)
            var eklenecekler = goruntuler.Where(x => !mevcutGoruntuler.Any(y => y.Id == x.Id)).ToList();
            // DegerRef is set before the insert below so that new photos attach to this value row.
            eklenecekler.ForEach(x => x.DegerRef = degerId);
            
            //silinenleri bul
            var silinenler = mevcutGoruntuler.Where(x => !goruntuler.Any(y => y.Id == x.Id)).ToList();

            // Inserts run before deletes, one statement per photo.
            eklenecekler.ForEach(x => Database.Insert(x));

            string deleteQuery = "DELETE PROSESKALITEFORMFOTOGRAF WHERE ID = @id";
            silinenler.ForEach(x => Database.ExecuteNonQuery(deleteQuery, new DbParameter("@id", x.Id)));
        }
    }
}
