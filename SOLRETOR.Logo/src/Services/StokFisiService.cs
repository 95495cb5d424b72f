/*
 * Validates a stock slip and writes it, with its lines, serial/lot and location movements,
 * optional invoice, e-document details and detail text, into the period database, and loads a
 * stored slip with whichever related records the caller asks for. All three contexts come from the
 * single period context given to the constructor. Ekle first runs every check over the slip and
 * its lines and only then starts inserting, so a failed check throws before any row is written.
 * The inserts follow a fixed order: invoice, then slip, then each line followed by its movements,
 * then the details. Each later row takes the LOGICALREF of a row inserted before it.
 */
using System;
using System.Linq;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Validators;

namespace SOLRETOR.Logo.Services
{
    /// <summary>
    /// Logo stok (stok fişi) işlemlerinin yapılmasını sağlayan sınıf
    /// </summary>
    public class StokFisiService
    {
        /// <summary>
        /// Parent context of the firm context, reached through
        /// periodContext.FirmContext.LogoContext; it is used here for the firm's warehouse list.
        /// </summary>
        private readonly LogoContext _logoContext;
        private readonly FirmContext _firmContext;
        private readonly PeriodContext _periodContext;

        /// <summary>
        /// All three fields are filled from the one period context, so lookups made through the
        /// firm or logo context always belong to the firm of that period.
        /// </summary>
        public StokFisiService(PeriodContext periodContext)
        {
            Check.NotNull(periodContext, nameof(periodContext));

            _logoContext = periodContext.FirmContext.LogoContext;
            _firmContext = periodContext.FirmContext;
            _periodContext = periodContext;
        }

        /// <summary>
        /// Stok fişi işlemlerini veritabanından bulur
        /// </summary>
        /// <param name="logicalref">Stok fişi tablosundaki logicalref</param>
        /// <param name="clcard">Cari kart bilgileri getirilsin mi?</param>
        /// <param name="shipinfo">Sevkiyat adres bilgileri getirilsin mi?</param>
        /// <param name="stlines">Stok hareketleri getirilsin mi?</param>
        /// <param name="stlinesItem">Stok hareketlerinin malzeme bilgileri getirilsin mi? "stlines" seçeneği true değilse hiçbir etkisi olmaz</param>
        /// <param name="stlinesUnit">Stok hareketlerinin birim bilgileri getirilsin mi? "stlines" seçeneği true değilse hiçbir etkisi olmaz</param>
        /// <param name="einvoicedet">e-Fatura ek bilgilerin getirilip getirilmeyeceği seçeneği</param>
        /// <param name="shpagent">Taşıyıcı firma kart bilgileri getirilsin mi?</param>
        public LG_FFF_PP_STFICHE StokFisiBul(int logicalref, bool clcard = false, bool shipinfo = false, bool stlines = false, bool stlinesItem = false, bool stlinesUnit = false, bool einvoicedet = false, bool shpagent = false)
        {
            Check.Reference(logicalref, nameof(logicalref));

            var record = _periodContext.STFICHE.IdIleBul(logicalref);
            // A missing slip yields null before any related lookup is made, so callers must check
            // for null before using the result.
            if (record == null)
            {
                return null;
            }

            // A CLIENTREF of zero or less means no customer is linked, so no lookup is made and
            // CLCARD is left as the loaded record holds it.
            if (clcard && record.CLIENTREF > 0)
            {
                record.CLCARD = _periodContext.FirmContext.CLCARD.IdIleBul(record.CLIENTREF);
            }

            if (shipinfo && record.SHIPINFOREF > 0)
            {
                record.SHIPINFO = _periodContext.FirmContext.SHIPINFO.IdIleBul(record.SHIPINFOREF);
            }

            if (stlines)
            {
                record.STLINES = _periodContext.STLINE.StokFisiReferansiIleBul(record.LOGICALREF);
            }

            // The test is on STLINES being non-null rather than on the stlines flag, so item and
            // unit loading works on whatever lines the record holds after the step above.
            if (record.STLINES != null && (stlinesItem || stlinesUnit))
            {
                foreach (var stline in record.STLINES)
                {
                    // Lines whose LINETYPE is Masraf, Hizmet or Indirim get no ITEM lookup; every
                    // other line type is looked up by its STOCKREF.
                    if (stlinesItem && stline.LINETYPE != STLINE_LINETYPE.Masraf && stline.LINETYPE != STLINE_LINETYPE.Hizmet && stline.LINETYPE != STLINE_LINETYPE.Indirim)
                    {
                        stline.ITEM = _periodContext.FirmContext.ITEMS.IdIleBul(stline.STOCKREF);
                    }

                    if (stlinesUnit)
                    {
                        // The unit is loaded for every line, whatever its LINETYPE.
                        stline.UNIT = _periodContext.FirmContext.UNITSETL.IdIleBul(stline.UOMREF);
                    }
                }
            }

            if (einvoicedet)
            {
                record.EINVOICEDET = _periodContext.EINVOICEDET.StokFisiReferansiIleBul(record.LOGICALREF);
            }

            // The shipping agent is looked up by code through the logo context, and only when
            // SHPAGNCOD is not blank.
            if (shpagent && !string.IsNullOrWhiteSpace(record.SHPAGNCOD))
            {
                record.SHPAGENT = _periodContext.LogoContext.SHPAGENT.KodIleBul(record.SHPAGNCOD);
            }

            return record;
        }

        /// <summary>
        /// Stok fişi işlemlerini veritabanına ekler
        /// </summary>
        /// <param name="stfiche">Eklenecek stok fişi referansı</param>
        /// <param name="ldocnumRefStfiche">Stok fişi evrak no referans bilgisi. Logo'da herhangi bir serinin altında yer alan, tüketilmiş evrak numarasının referansı. Parametre gönderilmez ise Logo'nun kurallarına göre evrak numarası alınır</param>
        /// <param name="ldocnumRefInvoice">Fatura evrak no referans bilgisi. Logo'da herhangi bir serinin altında yer alan, tüketilmiş evrak numarasının referansı. Parametre gönderilmez ise Logo'nun kurallarına göre evrak numarası alınır</param>
        public void Ekle(LG_FFF_PP_STFICHE stfiche, int? ldocnumRefStfiche = null, int? ldocnumRefInvoice = null)
        {
            Check.NotNull(stfiche, nameof(stfiche));
            Check.Reference(ldocnumRefStfiche, nameof(ldocnumRefStfiche));
            Check.Reference(ldocnumRefInvoice, nameof(ldocnumRefInvoice));

            // Ekle writes many rows: invoice, document text, ledger line, slip, lines, defined
            // fields, serial/lot movements and details. An open transaction lets the caller undo
            // every row written so far if a later step throws.
            if (!_periodContext.Database.HasTransaction)
            {
                throw new InvalidOperationException("Transaction olmadan kayıt yapılamaz");
            }

            // irsaliye is true only for the three TRCODE values listed; the two carrier checks
            // below apply only to those slips.
            var irsaliye = stfiche.TRCODE == STFICHE_TRCODE.PerakendeSatisIrsaliyesi || stfiche.TRCODE == STFICHE_TRCODE.ToptanSatisIrsaliyesi || stfiche.TRCODE == STFICHE_TRCODE.SatinalmaIadeIrsaliyesi;
            // For such a slip with e-invoice details, either a carrier code or all four
            // first-driver fields must be present. For example, a blank SHPAGNCOD together with a
            // blank PLATENUM1 throws, while a non-blank SHPAGNCOD passes whatever the driver
            // fields hold.
            if (irsaliye && stfiche.EINVOICEDET != null && string.IsNullOrWhiteSpace(stfiche.SHPAGNCOD) && (string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.DRIVERNAME1) || string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.DRIVERSURNAME1) || string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.DRIVERTCKNO1) || string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.PLATENUM1)))
            {
                throw new InvalidOperationException("Taşıyıcı Kodu veya Sürücü Adı, Sürücü Soyadı, Sürücü TC, Plaka gereklidir");
            }

            // This is the same rule as above, applied to the e-archive details; a slip carrying
            // both detail objects must satisfy it for each.
            if (irsaliye && stfiche.EARCHIVEDET != null && string.IsNullOrWhiteSpace(stfiche.SHPAGNCOD) && (string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.DRIVERNAME1) || string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.DRIVERSURNAME1) || string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.DRIVERTCKNO1) || string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.PLATENUM1)))
            {
                throw new InvalidOperationException("Taşıyıcı Kodu veya Sürücü Adı, Sürücü Soyadı, Sürücü TC, Plaka gereklidir");
            }

            var donem = _firmContext.LogoContext.CAPIPERIOD.FirmaVeDonemNoIleBul(_periodContext.FirmNumber, _periodContext.PeriodNumber);
            if (donem == null)
            {
                throw new InvalidOperationException($"Dönem bulunamadı. Firma No: {_periodContext.FirmNumber}. Dönem No: {_periodContext.PeriodNumber}");
            }

            // The bounds are inclusive, so a slip dated exactly on BEGDATE or ENDDATE is accepted.
            if (stfiche.DATE_ < donem.BEGDATE || stfiche.DATE_ > donem.ENDDATE)
            {
                throw new InvalidOperationException($"Fiş tarihi mali dönem içinde olmalıdır. Fiş Tarihi: {stfiche.DATE_}. Başlangıç: {donem.BEGDATE}. Bitiş: {donem.ENDDATE}");
            }

            // This is the validation pass. Nothing is inserted until every line has passed, and a
            // throw here leaves the database untouched.
            foreach (var stline in stfiche.STLINES)
            {
                // Only lines for which StokSatiriMi returns true are checked; all other lines
                // reach the insert loop unchecked.
                if (stline.StokSatiriMi())
                {
                    var item = _firmContext.ITEMS.IdIleBul(stline.STOCKREF);
                    if (item == null)
                    {
                        throw new InvalidOperationException($"{stline.STOCKREF} referansı ile bir malzeme bulunamadı");
                    }

                    // Both unit factors must be non-zero; the quantity conversion for serial/lot
                    // movements divides by UINFO1.
                    if (stline.UINFO1 == 0 || stline.UINFO2 == 0)
                    {
                        throw new InvalidOperationException($"'{item.CODE}' kodlu malzemenin birim çarpanı tanımlanmalıdır");
                    }

                    // Available stock is checked only for outgoing lines, and only when the
                    // warehouse's INVDEF row has NEGLEVELCTRL 1 or 2. A missing INVDEF row, or any
                    // other NEGLEVELCTRL value, skips the check.
                    if (stline.IOCODE == IOCODE.Cikis || stline.IOCODE == IOCODE.AmbardanCikis)
                    {
                        var env = _firmContext.INVDEF.MalzemeIdVeAmbarNoIleBul(stline.STOCKREF, stline.SOURCEINDEX);
                        if (env != null && (env.NEGLEVELCTRL == 1 || env.NEGLEVELCTRL == 2))
                        {
                            var stok = _periodContext.GNTOTST.MalzemeIdVeAmbarNoIleBul(stline.STOCKREF, stline.SOURCEINDEX);
                            if (stok == null)
                            {
                                throw new InvalidOperationException($"'{item.CODE}' kodlu malzeme için stok miktarı bulunamadı");
                            }

                            // ONHAND is converted into the line's unit before the comparison. The
                            // item-specific ITMUNITA conversion is preferred, and the UNITSETL
                            // record of the line's unit is used only when no ITMUNITA row exists.
                            var stokMiktar = stok.ONHAND;

                            var itmunita = _firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(stline.STOCKREF, stline.UOMREF);
                            if (itmunita != null)
                            {
                                stokMiktar = itmunita.AltBirimMiktariniHesapla(stokMiktar);
                            }
                            else
                            {
                                var unitsetl = _firmContext.UNITSETL.IdIleBul(stline.UOMREF);
                                if (unitsetl == null)
                                {
                                    throw new InvalidOperationException($"'{item.CODE}' kodlu malzeme için birim çarpanı bulunamadı. Birim Id: {stline.UOMREF}");
                                }

                                stokMiktar = unitsetl.AltBirimMiktariniHesapla(stokMiktar);
                            }

                            // Each line is compared on its own against the converted on-hand
                            // quantity, and an equal amount passes.
                            if (stokMiktar < stline.AMOUNT)
                            {
                                throw new InvalidOperationException($"'{item.CODE}' kodlu malzeme için stok miktarı yeterli değil");
                            }
                        }
                    }

                    // Movement detail in SLTRANS is required when the item is lot- or
                    // serial-tracked, location-tracked, or both.
                    var seriLotMi = item.TRACKTYPE == ITEMS_TRACKTYPE.LotNumarasi || item.TRACKTYPE == ITEMS_TRACKTYPE.SeriNumarasi;
                    var stokYeriTakibiMi = item.StokYeriTakibiVarMi();
                    if (seriLotMi || stokYeriTakibiMi)
                    {
                        // Only location tracking demands at least one movement here. A lot-tracked
                        // line with no movements still fails the sum check below, because a
                        // non-zero AMOUNT is compared against a sum of zero.
                        if (stokYeriTakibiMi && stline.SLTRANS.Count == 0)
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme stok yeri takipli olduğu için stok yeri girilmelidir");
                        }

                        if (stline.SLTRANS.Any(x => x.ITEMREF != stline.STOCKREF))
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme için seri/lot malzeme referansı hatalı");
                        }

                        // The 1e-8 tolerance absorbs floating-point error in the sum. For example,
                        // AMOUNT 5 with movements of 2 and 3 passes, while movements of 2 and 2.5
                        // fail.
                        if (Math.Abs(stline.AMOUNT - stline.SLTRANS.Sum(x => x.AMOUNT)) > 0.00000001)
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme için seri/lot miktarı hatalı");
                        }

                        if (stline.SLTRANS.Any(x => x.UOMREF != stline.UOMREF))
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme için seri/lot birimi hatalı");
                        }

                        // A movement's INVENNO must equal the line's SOURCEINDEX, so every
                        // movement belongs to the warehouse the line draws from.
                        if (stline.SLTRANS.Any(x => x.INVENNO != stline.SOURCEINDEX))
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme için seri/lot ambarı hatalı");
                        }

                        foreach (var sltrans in stline.SLTRANS)
                        {
                            // serilotn stays null for items that are only location-tracked, so the
                            // factor error below then ends with an empty lot code.
                            LG_FFF_PP_SERILOTN serilotn = null;

                            if (seriLotMi)
                            {
                                // An SLREF of zero means no serial/lot definition was chosen.
                                if (sltrans.SLREF == 0)
                                {
                                    throw new InvalidOperationException("Seri/Lot referansı tanımlanmalıdır. Malzeme: " + item.CODE);
                                }

                                serilotn = _periodContext.SERILOTN.IdIleBul(sltrans.SLREF);
                                if (serilotn == null)
                                {
                                    throw new InvalidOperationException($"Girilen seri/lot referansına ait seri/lot tanımı bulunamadı. Malzeme: {item.CODE}. Seri/Lot Id: {sltrans.SLREF}");
                                }
                            }

                            if (stokYeriTakibiMi)
                            {
                                if (sltrans.LOCREF == 0)
                                {
                                    throw new InvalidOperationException("Stok yeri tanımlanmalıdır. Malzeme: " + item.CODE);
                                }

                                var location = _firmContext.LOCATION.IdIleBul(sltrans.LOCREF);
                                if (location == null)
                                {
                                    throw new InvalidOperationException($"Girilen stok yeri bulunamadı. Malzeme: {item.CODE}. Stok Yeri Id: {sltrans.LOCREF}");
                                }

                                // The location must belong to the same warehouse as the movement.
                                if (location.INVENNR != sltrans.INVENNO)
                                {
                                    throw new InvalidOperationException($"Stok yeri hareketin ambarına ait değil. Malzeme: {item.CODE}. Stok Yeri: {location.CODE}. Ambar No: {sltrans.INVENNO}");
                                }
                            }

                            if (sltrans.UINFO1 == 0 || sltrans.UINFO2 == 0)
                            {
                                throw new InvalidOperationException($"'{item.CODE}' kodlu malzemenin serl/lot hareketinin birim çarpanı tanımlanmalıdır. Seri/Lot Kodu: " + serilotn?.CODE);
                            }

                            if (sltrans.IOCODE == IOCODE.Tanimsiz)
                            {
                                throw new InvalidOperationException("Hatalı IOCODE değeri. Malzeme: " + item.CODE);
                            }

                            // An outgoing movement must point, through INSLTRANSREF, to an
                            // existing entry movement. That entry movement must have the same
                            // item, the same stock line reference (its STTRANSREF against this
                            // INTRANSREF), the same warehouse and, when location-tracked, the same
                            // location.
                            if (sltrans.IOCODE == IOCODE.Cikis || sltrans.IOCODE == IOCODE.AmbardanCikis)
                            {
                                var girisslTrans = _periodContext.SLTRANS.IdIleBul(sltrans.INSLTRANSREF);
                                if (girisslTrans == null)
                                {
                                    throw new InvalidOperationException($"Seri/Lot giriş hareketi bulunamadı. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }

                                if (girisslTrans.ITEMREF != sltrans.ITEMREF)
                                {
                                    throw new InvalidOperationException($"Giriş seri/lot hareketi malzeme referansı ile çıkış malzeme referansı farklı olamaz. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }

                                if (girisslTrans.STTRANSREF != sltrans.INTRANSREF)
                                {
                                    throw new InvalidOperationException($"Giriş seri/lot hareketi stok hareketi referansı ile çıkış stok hareketi referansı farklı olamaz. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }

                                if (girisslTrans.INVENNO != sltrans.INVENNO)
                                {
                                    throw new InvalidOperationException($"Giriş seri/lot hareketi ambarı ile çıkış ambarı farklı olamaz. Malzeme: {item.CODE}. Ambar No: {sltrans.INVENNO}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }

                                if (stokYeriTakibiMi && girisslTrans.LOCREF != sltrans.LOCREF)
                                {
                                    throw new InvalidOperationException($"Giriş hareketinin stok yeri ile çıkış stok yeri farklı olamaz. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}. Giriş Stok Yeri Id: {girisslTrans.LOCREF}. Çıkış Stok Yeri Id: {sltrans.LOCREF}");
                                }

                                // Converts the outgoing quantities in this slip that draw on the
                                // same entry movement into the unit its remaining amount is kept
                                // in and adds them up, by dividing by UINFO1 and
                                // multiplying by UINFO2. For example, AMOUNT 2 with UINFO1 1 and
                                // UINFO2 12 gives 24. Both factors were checked as non-zero above,
                                // so the division cannot be by zero.
                                var miktar = stfiche.GirisHareketindenCikanMiktar(sltrans.INSLTRANSREF);
                                // The entry movement's remaining amount must cover everything this
                                // slip draws from it across all its lines, not only this movement;
                                // an exactly equal amount passes.
                                if (girisslTrans.REMAMOUNT < miktar)
                                {
                                    throw new InvalidOperationException($"Kullanılan seri/lot miktarı kalan miktarı aşıyor. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }

                                var girisStline = _periodContext.STLINE.IdIleBul(girisslTrans.STTRANSREF);
                                // TamTarih of the entry line must not be later than TamTarih of
                                // this line; the same value on both passes.
                                if (girisStline.TamTarih() > stline.TamTarih())
                                {
                                    throw new InvalidOperationException($"Kullanılan fiş tarihi giriş seri/lot hareketinden daha önce olamaz. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }
                            }
                        }
                    }
                }
            }

            // Order-related checks run only when the slip has a customer and a CLRNUMS row exists
            // for that customer.
            if (stfiche.CLIENTREF > 0)
            {
                var clrnum = _periodContext.CLRNUMS.CariIdIleBul(stfiche.CLIENTREF);
                if (clrnum != null)
                {
                    foreach (var stline in stfiche.STLINES)
                    {
                        // The order line is loaded only for lines that reference one and have none
                        // attached yet; an ORFLINE already set by the caller is used as it is.
                        if (stline.ORDTRANSREF != 0 && stline.ORFLINE == null)
                        {
                            stline.ORFLINE = _periodContext.ORFLINE.IdIleBul(stline.ORDTRANSREF);
                            if (stline.ORFLINE == null)
                            {
                                throw new InvalidOperationException($"Satırın bağlı olduğu sipariş satırı bulunamadı. Sipariş Satırı Id: {stline.ORDTRANSREF}");
                            }
                        }
                    }

                    // The validator sees the slip with its order lines loaded above, and
                    // EnsureNoError is called on its result before any insert starts.
                    new LG_FFF_PP_CLRNUMSValidator().Validate(clrnum, stfiche).EnsureNoError();
                }
            }

            // A shipping address needs a customer on the slip and must belong to that same
            // customer.
            if (stfiche.SHIPINFOREF > 0)
            {
                if (stfiche.CLIENTREF == 0)
                {
                    throw new InvalidOperationException($"Cari hesap bilgisi yokken sevkiyat adresi girilemez. Sevkiyat Adresi Id: {stfiche.SHIPINFOREF}");
                }

                var shipInfo = _firmContext.SHIPINFO.IdIleBul(stfiche.SHIPINFOREF);
                if (shipInfo == null)
                {
                    throw new InvalidOperationException($"Sevkiyat adresi bulunamadı. Id: {stfiche.SHIPINFOREF}");
                }

                if (stfiche.CLIENTREF != shipInfo.CLIENTREF)
                {
                    throw new InvalidOperationException($"Seçilen sevkiyat adresi, seçili cariye ait değil. Cari Id: {stfiche.CLIENTREF}, Sevkiyat Adresi Id: {stfiche.SHIPINFOREF}");
                }
            }

            // The firm's warehouses are loaded once. costGrp maps a warehouse number to its
            // COSTGRP and throws for a number that is not in the list, so every SOURCEINDEX and
            // DESTINDEX on the slip and its lines must match a warehouse NR.
            var ambarlar = _logoContext.CAPIWHOUSE.FirmaNoIleBul(_firmContext.FirmNumber);
            Func<short, short> costGrp = (ambarNo) =>
            {
                var capiWhouse = ambarlar.FirstOrDefault(x => x.NR == ambarNo);
                if (capiWhouse == null)
                {
                    throw new InvalidOperationException($"Ambar bulunamadı. Ambar No: {ambarNo}");
                }

                return capiWhouse.COSTGRP;
            };

            // TEXTINC is 1 when detail text is attached and 0 otherwise; the text itself is
            // inserted at the end, once the slip has its LOGICALREF.
            stfiche.TEXTINC = (Int16)(stfiche.DetayliBilgi != null ? 1 : 0);
            stfiche.SOURCECOSTGRP = costGrp(stfiche.SOURCEINDEX);
            stfiche.DESTCOSTGRP = costGrp(stfiche.DESTINDEX);

            // The invoice is inserted before the slip, because the slip, its lines and the
            // e-document details all copy the invoice's LOGICALREF, which is read only after the
            // invoice's Ekle returns.
            if (stfiche.INVOICE != null)
            {
                stfiche.INVOICE.TEXTINC = (Int16)(stfiche.INVOICE.DetayliBilgi != null ? 1 : 0);
                _periodContext.INVOICE.Ekle(stfiche.INVOICE, ldocnumRefInvoice);

                // The invoice's detail text can be linked only after the invoice insert, since
                // INFOREF takes the invoice's LOGICALREF.
                if (stfiche.INVOICE.DetayliBilgi != null)
                {
                    stfiche.INVOICE.DetayliBilgi.INFOREF = stfiche.INVOICE.LOGICALREF;
                    _periodContext.PERDOC.Ekle(stfiche.INVOICE.DetayliBilgi);
                }

                stfiche.INVOICEREF = stfiche.INVOICE.LOGICALREF;
                stfiche.INVNO = stfiche.INVOICE.FICHENO;

                // The ledger line takes both the invoice's LOGICALREF and its FICHENO, so it too
                // must come after the invoice insert.
                if (stfiche.INVOICE.CLFLINE != null)
                {
                    stfiche.INVOICE.CLFLINE.SOURCEFREF = stfiche.INVOICE.LOGICALREF;
                    stfiche.INVOICE.CLFLINE.TRANNO = stfiche.INVOICE.FICHENO;
                    _periodContext.CLFLINE.Ekle(stfiche.INVOICE.CLFLINE);
                }
            }

            // The slip's LOGICALREF is read after this insert and is copied onto every line,
            // movement and detail written below.
            _periodContext.STFICHE.Ekle(stfiche, ldocnumRefStfiche);

            foreach (var stline in stfiche.STLINES)
            {
                stline.STFICHEREF = stfiche.LOGICALREF;
                // INVOICEREF is 0 when the slip carries no invoice.
                stline.INVOICEREF = stfiche.INVOICE?.LOGICALREF ?? 0;
                stline.SOURCECOSTGRP = costGrp(stline.SOURCEINDEX);
                stline.DESTCOSTGRP = costGrp(stline.DESTINDEX);
                _periodContext.STLINE.Ekle(stline);

                // For an AmbarFisi slip, an AmbardanGiris line is paired with the AmbardanCikis
                // line that has the same GUID and STFICHELNNO. The pair's movements are read below
                // for their LOGICALREF, so the AmbardanCikis line must come earlier in STLINES for
                // its movements to be inserted first.
                LG_FFF_PP_STLINE girisSatiri = stfiche.TRCODE == STFICHE_TRCODE.AmbarFisi && stline.IOCODE == IOCODE.AmbardanGiris ? stfiche.STLINES.FirstOrDefault(x => x.IOCODE == IOCODE.AmbardanCikis && x.GUID == stline.GUID && x.STFICHELNNO == stline.STFICHELNNO) : null;

                if (stline.DEFNFLDSTRANV != null)
                {
                    // The defined-field record gets its parent by MODULENR and LEVEL_. Module 4,
                    // level 1 takes the invoice's LOGICALREF; module 9, level 1 takes the slip's.
                    // Any other pair throws.
                    if (stline.DEFNFLDSTRANV.MODULENR == 4 && stline.DEFNFLDSTRANV.LEVEL_ == 1)
                    {
                        stline.DEFNFLDSTRANV.PARENTREF = stfiche.INVOICE.LOGICALREF;
                        stline.DEFNFLDSTRANV.OWNERREF = stline.LOGICALREF;
                        _periodContext.DEFNFLDSTRANV.Ekle(stline.DEFNFLDSTRANV);
                    }
                    else if (stline.DEFNFLDSTRANV.MODULENR == 9 && stline.DEFNFLDSTRANV.LEVEL_ == 1)
                    {
                        stline.DEFNFLDSTRANV.PARENTREF = stfiche.LOGICALREF;
                        stline.DEFNFLDSTRANV.OWNERREF = stline.LOGICALREF;
                        _periodContext.DEFNFLDSTRANV.Ekle(stline.DEFNFLDSTRANV);
                    }
                    else
                    {
                        throw new InvalidOperationException($"Tanımlı alan modül ve seviye değeri desteklenmiyor. Modül: {stline.DEFNFLDSTRANV.MODULENR}. Seviye: {stline.DEFNFLDSTRANV.LEVEL_}");
                    }
                }

                // An index loop is used so that movement i of this line pairs with movement i of
                // the paired line; the two lists must therefore line up by position.
                for (int i = 0; i < stline.SLTRANS.Count; i++)
                {
                    var miktarLine = stline.SLTRANS[i];
                    miktarLine.STFICHEREF = stfiche.LOGICALREF;
                    miktarLine.STTRANSREF = stline.LOGICALREF;

                    var girisSlTrans = girisSatiri?.SLTRANS[i];
                    if (girisSlTrans != null)
                    {
                        // The paired movement's STTRANSREF, LOGICALREF and INSLAMOUNT become this
                        // movement's INTRANSREF, INSLTRANSREF and INSLAMOUNT, linking it to the
                        // movement it came from.
                        miktarLine.INTRANSREF = girisSlTrans.STTRANSREF;
                        miktarLine.INSLTRANSREF = girisSlTrans.LOGICALREF;
                        miktarLine.INSLAMOUNT = girisSlTrans.INSLAMOUNT;
                    }

                    // For an outgoing movement, INSLAMOUNT is recomputed from MAINAMOUNT using the
                    // entry movement's item and unit, and replaces any value set above. The
                    // ITMUNITA conversion is preferred, and the UNITSETL record is used only when
                    // no ITMUNITA row exists.
                    if (miktarLine.IOCODE == IOCODE.Cikis || miktarLine.IOCODE == IOCODE.AmbardanCikis)
                    {
                        var slTrans = _periodContext.SLTRANS.IdIleBul(miktarLine.INSLTRANSREF);
                        if (slTrans == null)
                        {
                            throw new InvalidOperationException($"Giriş seri/lot hareketi bulunamadı. Referans: {miktarLine.INSLTRANSREF}");
                        }

                        var itmunita = _firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(slTrans.ITEMREF, slTrans.UOMREF);
                        if (itmunita != null)
                        {
                            miktarLine.INSLAMOUNT = itmunita.AltBirimMiktariniHesapla(miktarLine.MAINAMOUNT);
                        }
                        else
                        {
                            var unitsetl = _firmContext.UNITSETL.IdIleBul(slTrans.UOMREF);
                            if (unitsetl == null)
                            {
                                throw new InvalidOperationException($"Giriş seri/lot hareketi birimi bulunamadı. Referans: {slTrans.UOMREF}");
                            }

                            miktarLine.INSLAMOUNT = unitsetl.AltBirimMiktariniHesapla(miktarLine.MAINAMOUNT);
                        }
                    }

                    _periodContext.SLTRANS.Ekle(miktarLine);
                }
            }

            // The e-archive details are inserted after the slip, linked to its LOGICALREF, and get
            // an INVOICEREF of 0 when there is no invoice.
            if (stfiche.EARCHIVEDET != null)
            {
                stfiche.EARCHIVEDET.STFREF = stfiche.LOGICALREF;
                stfiche.EARCHIVEDET.INVOICEREF = stfiche.INVOICE?.LOGICALREF ?? 0;
                _periodContext.EARCHIVEDET.Ekle(stfiche.EARCHIVEDET);
            }

            // The e-invoice details follow the same linking as the e-archive details above.
            if (stfiche.EINVOICEDET != null)
            {
                stfiche.EINVOICEDET.STFREF = stfiche.LOGICALREF;
                stfiche.EINVOICEDET.INVOICEREF = stfiche.INVOICE?.LOGICALREF ?? 0;
                _periodContext.EINVOICEDET.Ekle(stfiche.EINVOICEDET);
            }

            // The slip's detail text is inserted last, with INFOREF set to the slip's LOGICALREF;
            // TEXTINC was set to 1 for it before the slip insert.
            if (stfiche.DetayliBilgi != null)
            {
                stfiche.DetayliBilgi.INFOREF = stfiche.LOGICALREF;
                _periodContext.PERDOC.Ekle(stfiche.DetayliBilgi);
            }
        }
    }
}
