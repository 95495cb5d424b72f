/*
 * Converts packaging entries to a DataTable and back, using one fixed column per scalar property
 * and two columns per measurement definition read from OlcuDb. For a definition with Id 7,
 * "Olcu_7" holds the measurement value as text and "OlcuModel_7" holds the whole measurement
 * object, so the value can be edited in the table while the object carries the rest. Both methods
 * list the definitions on their own. A table must therefore be read back against the same
 * definitions it was built with.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Modules.Paketleme
{
    public class PaketlemeModelCevirici
    {
        /// <summary>
        /// Used only to list the measurement definitions that decide the per-measurement columns.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public PaketlemeModelCevirici(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        /// <summary>
        /// Builds all columns first, then adds one row per entry in list order; an empty list gives
        /// a table with every column and no rows.
        /// </summary>
        public DataTable ConvertModelToDataTable(List<TanimliPaketV2> list)
        {
            if (list == null)
                throw new ArgumentNullException(nameof(list));
            DataTable dataTable = new DataTable();
            List<Olcu> all = _velnonix.OlcuDb.Listele(true);
            dataTable.AddColumn<int>("Id", "Id");
            dataTable.AddColumn<TanimliPaketModul>("Modul", "Modül");
            dataTable.AddColumn<int>("ModulId", "Ana Referans");
            dataTable.AddColumn<TanimliPaketV2ReferansTuru>("Tur", "Referans türü");
            dataTable.AddColumn<int>("ModulMamulKayitId", "Malzeme");
            dataTable.AddColumn<int>("TanimliPaketBaslikId", "Tanımlı Paket Başlık Referansı");
            dataTable.AddColumn<int>("MalzemeId", "Malzeme Referansı");
            dataTable.AddColumn<string>("MalzemeKod", "Malzeme Kodu", string.Empty);
            dataTable.AddColumn<string>("MalzemeAciklama", "Malzeme Açıklaması", string.Empty);
            dataTable.AddColumn<TanimliPaketV2PaketlemeTuru>("PaketlemeTuru", "Paket Türü");
            dataTable.AddColumn<int>("PaketId", "Paket Referansı");
            dataTable.AddColumn<string>("PaketAdi", "Paket", string.Empty);
            dataTable.AddColumn<string>("PaketBarkod", "Paket Barkodu", string.Empty);
            dataTable.AddColumn<string>("PaketBirim", "Paket Birimi", string.Empty);
            dataTable.AddColumn<int>("ParcaMiktari", "Parça Miktarı");
            dataTable.AddColumn<int>("PaketMalzemeMiktari", "Paket Malzeme Miktarı");
            dataTable.AddColumn<bool>("KontrolEdildiMi", "Kontrol Edildi Mi");
            dataTable.AddColumn<double>("KontrolMiktari", "Kontrol Miktarı");
            dataTable.AddColumn<string>("BilesenKodu", "Bileşen Kodu", string.Empty);
            dataTable.AddColumn<string>("BilesenAdi", "Bileşen Adı", string.Empty);
            // The content list object is put into this column and read back into Icerikler by
            // ConvertDataTableToModel.
            dataTable.AddColumn<List<TanimliPaketV2Icerik>>("Icerikler", "İçerikler");
            // Column names use the definition Id, so they stay distinct even when two definitions
            // share a description, which only sets the caption.
            foreach (Olcu olcu in all)
            {
                // The value column is a string whatever the measurement's kind, so any numeric
                // value is carried as text.
                dataTable.AddColumn<string>("Olcu_" + olcu.Id.ToString(), olcu.Aciklama);
                dataTable.AddColumn<TanimliPaketV2Olcu>("OlcuModel_" + olcu.Id.ToString(), "Ölçü Model");
            }
            foreach (TanimliPaketV2 tanimliPaketV2 in list)
            {
                DataRow row = dataTable.NewRow();
                row["Id"] = tanimliPaketV2.Id;
                row["Modul"] = tanimliPaketV2.Modul;
                row["ModulId"] = tanimliPaketV2.ModulId;
                row["Tur"] = tanimliPaketV2.Tur;
                row["ModulMamulKayitId"] = tanimliPaketV2.ModulMamulKayitId;
                row["TanimliPaketBaslikId"] = tanimliPaketV2.TanimliPaketBaslikId;
                row["MalzemeId"] = tanimliPaketV2.MalzemeId;
                row["MalzemeKod"] = tanimliPaketV2.MalzemeKod;
                row["MalzemeAciklama"] = tanimliPaketV2.MalzemeAciklama;
                row["PaketlemeTuru"] = tanimliPaketV2.PaketlemeTuru;
                row["PaketId"] = tanimliPaketV2.PaketId;
                row["PaketAdi"] = tanimliPaketV2.PaketAdi;
                row["PaketBarkod"] = tanimliPaketV2.PaketBarkod;
                row["PaketBirim"] = tanimliPaketV2.PaketBirim;
                row["ParcaMiktari"] = tanimliPaketV2.ParcaMiktari;
                row["PaketMalzemeMiktari"] = tanimliPaketV2.PaketMalzemeMiktari;
                row["KontrolEdildiMi"] = tanimliPaketV2.KontrolEdildiMi;
                row["KontrolMiktari"] = tanimliPaketV2.KontrolMiktari;
                row["BilesenKodu"] = tanimliPaketV2.BilesenKodu;
                row["BilesenAdi"] = tanimliPaketV2.BilesenAdi;
                foreach (Olcu olcu in all)
                {
                    // When an entry has no measurement for a definition, both cells are left
                    // unset. When it has several, only the first is used. Measurements whose
                    // definition is not listed get no column at all.
                    TanimliPaketV2Olcu tanimliPaketV2Olcu = tanimliPaketV2.Olculer.FirstOrDefault<TanimliPaketV2Olcu>(x => x.OlcuId == olcu.Id);
                    if (tanimliPaketV2Olcu != null)
                    {
                        row["Olcu_" + olcu.Id.ToString()] = tanimliPaketV2Olcu.Deger;
                        row["OlcuModel_" + olcu.Id.ToString()] = tanimliPaketV2Olcu;
                    }
                }
                row["Icerikler"] = tanimliPaketV2.Icerikler;
                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

        /// <summary>
        /// Creates a new entry per row, in row order. Numeric and bool fields pass 0 or false to
        /// GetValue as their fallback, and the enum fields are read as short and cast back.
        /// </summary>
        public List<TanimliPaketV2> ConvertDataTableToModel(DataTable dataTable)
        {
            if (dataTable == null)
                throw new ArgumentNullException(nameof(dataTable));
            // The definitions are listed again here, and the loop below expects an "OlcuModel_"
            // and an "Olcu_" column for each one.
            List<Olcu> all = _velnonix.OlcuDb.Listele(true);
            List<TanimliPaketV2> tanimliPaketV2List = new List<TanimliPaketV2>();
            foreach (DataRow row in dataTable.Rows)
            {
                TanimliPaketV2 tanimliPaketV2 = new TanimliPaketV2();
                tanimliPaketV2.Id = row.GetValue<int>("Id", 0);
                tanimliPaketV2.Modul = (TanimliPaketModul)row.GetValue<short>("Modul", (short)0);
                tanimliPaketV2.ModulId = row.GetValue<int>("ModulId", 0);
                tanimliPaketV2.Tur = (TanimliPaketV2ReferansTuru)row.GetValue<short>("Tur", (short)0);
                tanimliPaketV2.ModulMamulKayitId = row.GetValue<int>("ModulMamulKayitId", 0);
                tanimliPaketV2.TanimliPaketBaslikId = row.GetValue<int>("TanimliPaketBaslikId", 0);
                tanimliPaketV2.MalzemeId = row.GetValue<int>("MalzemeId", 0);
                tanimliPaketV2.MalzemeKod = row.GetValue<string>("MalzemeKod");
                tanimliPaketV2.MalzemeAciklama = row.GetValue<string>("MalzemeAciklama");
                tanimliPaketV2.PaketlemeTuru = (TanimliPaketV2PaketlemeTuru)row.GetValue<short>("PaketlemeTuru", (short)0);
                tanimliPaketV2.PaketId = row.GetValue<int>("PaketId", 0);
                tanimliPaketV2.PaketAdi = row.GetValue<string>("PaketAdi");
                tanimliPaketV2.PaketBirim = row.GetValue<string>("PaketBirim");
                tanimliPaketV2.PaketBarkod = row.GetValue<string>("PaketBarkod");
                tanimliPaketV2.ParcaMiktari = row.GetValue<int>("ParcaMiktari", 0);
                tanimliPaketV2.PaketMalzemeMiktari = row.GetValue<int>("PaketMalzemeMiktari", 0);
                tanimliPaketV2.KontrolEdildiMi = row.GetValue<bool>("KontrolEdildiMi", false);
                tanimliPaketV2.KontrolMiktari = row.GetValue<double>("KontrolMiktari", 0.0);
                tanimliPaketV2.BilesenKodu = row.GetValue<string>("BilesenKodu");
                tanimliPaketV2.BilesenAdi = row.GetValue<string>("BilesenAdi");
                foreach (Olcu olcu in all)
                {
                    // If a definition was added after the table was built, this lookup fails
                    // because its column does not exist.
                    object obj = row["OlcuModel_" + olcu.Id.ToString()];
                    // No model stored: a fresh measurement is built from the row's keys with an
                    // typed value (empty if none), so every entry comes back with one measurement per listed Olcu.
                    if (DBNull.Value.Equals(obj))
                        tanimliPaketV2.Olculer.Add(new TanimliPaketV2Olcu()
                        {
                            Modul = tanimliPaketV2.Modul,
                            ModulId = tanimliPaketV2.ModulId,
                            OlcuTuru = olcu.Tur,
                            ModulMamulKayitId = tanimliPaketV2.ModulMamulKayitId,
                            TanimliPaketBaslikId = tanimliPaketV2.TanimliPaketBaslikId,
                            TanimliPaketId = tanimliPaketV2.Id,
                            OlcuId = olcu.Id,
                            Deger = row.GetValue<string>("Olcu_" + olcu.Id.ToString()) ?? string.Empty
                        });
                    else
                    {
                        // A stored measurement object is reused, and only its Deger is replaced
                        // with the text cell, without the empty-string fallback used for new ones.
                        // Edits made in the table thus reach the returned entry through the same
                        // object.
                        TanimliPaketV2Olcu TanimliPaketV2Olcu = row.GetValue<TanimliPaketV2Olcu>("OlcuModel_" + olcu.Id.ToString());
                        TanimliPaketV2Olcu.Deger = row.GetValue<string>("Olcu_" + olcu.Id.ToString());
                        tanimliPaketV2.Olculer.Add(TanimliPaketV2Olcu);
                    }
                }
                // Icerikler comes back from its own column, so the result holds whatever list that
                // row carried.
                tanimliPaketV2.Icerikler = row.GetValue<List<TanimliPaketV2Icerik>>("Icerikler");
                tanimliPaketV2List.Add(tanimliPaketV2);
            }
            return tanimliPaketV2List;
        }
    }
}
