/*
 * Turns a goods-receipt slip into an incoming purchase-despatch record and returns it in a result
 * object, together with a map from each source serial/lot entry to the transaction built for it.
 * Header fields come from the slip, and the e-despatch, e-invoice or e-archive details depend on
 * the company and account taxpayer flags. When the create-invoice-on-receipt setting is on, a
 * purchase invoice is attached, and for a positive account reference an account ledger line is
 * attached to that invoice. Each slip line becomes a stock line, and each serial/lot entry with a
 * non-zero id or location becomes a transaction under that line.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

public static class MalKabulFisiIrsaliye
{
	public static MalKabulFisiIrsaliyeOlusturSonuc IrsaliyeOlustur(MalKabulFisiIrsaliyeOlusturParametreler parametreler)
	{
		var irsaliye = new LG_FFF_PP_STFICHE();
		var sonuc = new MalKabulFisiIrsaliyeOlusturSonuc
		{
			Irsaliye = irsaliye
		};

		var fis = parametreler.Fis;

		var firmaEIrsaliyeMukellefi = parametreler.SistemParametreleri.FirmaEIrsaliyeMukellefi;
		var firmaEFaturaMukellefi = parametreler.SistemParametreleri.FirmaEFaturaMukellefi;

		// The current time is read once, so the ship, document and creation stamps of the
		// despatch, invoice and ledger line all carry the same instant. Separate reads could fall
		// on different seconds.
		var tarih = DateTime.Now;
		var fisTarihi = fis.FisTarihi;
		// The invoice date and time come from the slip date. The despatch ship and document dates
		// use the current time instead.
		var faturaTarihi = fis.FisTarihi;

		irsaliye.GRPCODE = STFICHE_GRPCODE.AMBAR__FISLERI;
		irsaliye.TRCODE = STFICHE_TRCODE.SATIN_ALMA_IRSALIYESI;
		irsaliye.IOCODE = IOCODE.INCOMING;
		irsaliye.FICHENO = fis.FisNo;
		irsaliye.DATE_ = fisTarihi.Date;
		irsaliye.FTIME = fisTarihi.TimeOfDay.ToLogoInt32();
		irsaliye.DOCODE = fis.BelgeNo;
		irsaliye.SPECODE = fis.OzelKod;
		irsaliye.CLIENTREF = fis.CariId;
		irsaliye.BRANCH = fis.IsyeriNo;
		irsaliye.SOURCEINDEX = fis.AmbarNo;
		irsaliye.SOURCECOSTGRP = fis.AmbarNo;
		irsaliye.ADDDISCOUNTS = fis.ToplamEkIndirim;
		irsaliye.TOTALDISCOUNTS = fis.ToplamIndirim;
		// Additional discounts are added back to the gross. For example, gross 1000, total
		// discounts 150 and additional discounts 50 give 1000 - (150 - 50) = 900.
		irsaliye.TOTALDISCOUNTED = fis.BrutTutar - (fis.ToplamIndirim - fis.ToplamEkIndirim);
		irsaliye.TOTALVAT = fis.ToplamKdv;
		irsaliye.GROSSTOTAL = fis.BrutTutar;
		irsaliye.NETTOTAL = fis.NetTutar;
		irsaliye.GENEXP1 = fis.GenelAciklama1;
		irsaliye.GENEXP2 = fis.GenelAciklama2;
		irsaliye.GENEXP3 = fis.GenelAciklama3;
		irsaliye.GENEXP4 = fis.GenelAciklama4;
		irsaliye.GENEXP5 = fis.GenelAciklama5;
		irsaliye.GENEXP6 = fis.GenelAciklama6;
		// A missing payment plan or salesman becomes reference 0.
		irsaliye.PAYDEFREF = fis.OdemeTahsilatPlaniId.GetValueOrDefault();
		irsaliye.SALESMANREF = fis.SatisElemaniId.GetValueOrDefault();
		irsaliye.GENEXCTYP = (short)fis.DovizTuruGenel;
		irsaliye.LINEEXCTYP = (short)fis.DovizTuruSatirlar;
		irsaliye.TRADINGGRP = fis.TicariIslemGrubuKodu;
		irsaliye.TRCURR = fis.DovizTuru.Cast<CURTYPE>();
		irsaliye.TRRATE = fis.DovizKuru;
		// Exactly one of TRNET and REPORTNET receives the foreign-currency net. If the general
		// currency type is the reporting currency, REPORTNET gets it and TRNET is 0. Otherwise
		// TRNET gets it and REPORTNET is 0.
		irsaliye.TRNET = (fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? 0 : fis.NetTutarDoviz);
		// The invoice and every stock line copy AFFECTRISK from here, so all of them carry 0.
		irsaliye.AFFECTRISK = 0;
		irsaliye.REPORTRATE = fis.DovizKuruRaporlama;
		irsaliye.REPORTNET = (fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? fis.NetTutarDoviz : 0);
		irsaliye.DISPSTATUS = 1;
		irsaliye.SHIPDATE = tarih.Date;
		irsaliye.SHIPTIME = tarih.TimeOfDay.ToLogoInt32();
		irsaliye.GUID = Guid.NewGuid().ToString().ToUpper();
		irsaliye.DOCDATE = tarih.Date;
		irsaliye.DOCTIME = tarih.TimeOfDay.ToLogoInt32();
		irsaliye.SHPAGNCOD = fis.TasiyiciKodu;
		irsaliye.CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo;
		irsaliye.CAPIBLOCK_CREADEDDATE = tarih;
		irsaliye.CAPIBLOCK_CREATEDHOUR = (short)tarih.Hour;
		irsaliye.CAPIBLOCK_CREATEDMIN = (short)tarih.Minute;
		irsaliye.CAPIBLOCK_CREATEDSEC = (short)tarih.Second;
		irsaliye.RECSTATUS = 1;

		// The create-invoice setting decides which taxpayer flag matters, so at most one of these
		// two is true. Without invoicing, the company must be an e-despatch taxpayer. With
		// invoicing, it must be an e-invoice taxpayer.
		var eIrsaliyeEkleEirsaliye = !parametreler.SistemParametreleri.MalKabulFisiIslendigindeFaturaOlustur && firmaEIrsaliyeMukellefi;
		var eIrsaliyeEkleEFatura = parametreler.SistemParametreleri.MalKabulFisiIslendigindeFaturaOlustur && firmaEFaturaMukellefi;

		if (eIrsaliyeEkleEirsaliye || eIrsaliyeEkleEFatura)
		{
			// This follows the e-despatch flag even on the invoicing path. A later step clears it
			// when the company is an e-invoice taxpayer.
			irsaliye.EDESPATCH = (short)(firmaEIrsaliyeMukellefi ? 1 : 0);
			irsaliye.PROFILEID = parametreler.Cari.PROFILEIDDESP;

			// An e-invoice account gets e-invoice details that carry the account's profile. Any
			// other account, including one whose flag is false, gets e-archive details without a
			// profile. The driver and vehicle fields are the same in both.
			if (parametreler.CariEFaturaMukellefi == true)
			{
				irsaliye.EINVOICE = INVOICE_EINVOICE.E_INVOICE;
				irsaliye.EINVOICEDET = new LG_FFF_PP_EINVOICEDET
				{
					PROFILEID = parametreler.Cari.PROFILEID,
					DRIVERNAME1 = fis.SurucuAd,
					DRIVERSURNAME1 = fis.SurucuSoyad,
					DRIVERTCKNO1 = fis.SurucuTCNo,
					PLATENUM1 = fis.Plaka,
					CHASSISNUM1 = fis.DorseNo
				};
			}
			else
			{
				irsaliye.EINVOICE = INVOICE_EINVOICE.E_ARCHIVE;
				irsaliye.EARCHIVEDET = new LG_FFF_PP_EARCHIVEDET
				{
					DRIVERNAME1 = fis.SurucuAd,
					DRIVERSURNAME1 = fis.SurucuSoyad,
					DRIVERTCKNO1 = fis.SurucuTCNo,
					PLATENUM1 = fis.Plaka,
					CHASSISNUM1 = fis.DorseNo
				};
			}
		}

		if (parametreler.SistemParametreleri.MalKabulFisiIslendigindeFaturaOlustur == true)
		{
			// The invoice repeats the despatch header mapping, except that its date and time come
			// from the slip and only DOCDATE comes from the current time.
			var invoice = new LG_FFF_PP_INVOICE();
			invoice.GRPCODE = INVOICE_GRPCODE.AMBAR__FISLERI;
			invoice.TRCODE = INVOICE_TRCODE.SATIN_ALMA_FATURASI;
			invoice.FICHENO = fis.FisNo;
			invoice.DATE_ = faturaTarihi.Date;
			invoice.TIME_ = faturaTarihi.TimeOfDay.ToLogoInt32();
			invoice.DOCODE = fis.BelgeNo;
			invoice.SPECODE = fis.OzelKod;
			invoice.CLIENTREF = fis.CariId;
			invoice.BRANCH = fis.IsyeriNo;
			invoice.SOURCEINDEX = fis.AmbarNo;
			invoice.SOURCECOSTGRP = fis.AmbarNo;
			invoice.ENTEGSET = 247;
			invoice.ADDDISCOUNTS = fis.ToplamEkIndirim;
			invoice.TOTALDISCOUNTS = fis.ToplamIndirim;
			invoice.TOTALDISCOUNTED = fis.BrutTutar - (fis.ToplamIndirim - fis.ToplamEkIndirim);
			invoice.TOTALVAT = fis.ToplamKdv;
			invoice.GROSSTOTAL = fis.BrutTutar;
			invoice.NETTOTAL = fis.NetTutar;
			invoice.GENEXP1 = fis.GenelAciklama1;
			invoice.GENEXP2 = fis.GenelAciklama2;
			invoice.GENEXP3 = fis.GenelAciklama3;
			invoice.GENEXP4 = fis.GenelAciklama4;
			invoice.GENEXP5 = fis.GenelAciklama5;
			invoice.GENEXP6 = fis.GenelAciklama6;
			invoice.PAYDEFREF = fis.OdemeTahsilatPlaniId.GetValueOrDefault();
			invoice.SALESMANREF = fis.SatisElemaniId.GetValueOrDefault();
			invoice.GENEXCTYP = (short)fis.DovizTuruGenel;
			invoice.LINEEXCTYP = (short)fis.DovizTuruSatirlar;
			invoice.TRADINGGRP = fis.TicariIslemGrubuKodu;
			invoice.TRCURR = (short)fis.DovizTuru;
			invoice.TRRATE = fis.DovizKuru;
			invoice.TRNET = (fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? 0 : fis.NetTutarDoviz);
			invoice.AFFECTRISK = irsaliye.AFFECTRISK;
			invoice.REPORTRATE = fis.DovizKuruRaporlama;
			invoice.REPORTNET = (fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? fis.NetTutarDoviz : 0);
			invoice.GUID = Guid.NewGuid().ToString().ToUpper();
			invoice.DOCDATE = tarih.Date;
			invoice.SHPAGNCOD = fis.TasiyiciKodu;
			invoice.CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo;
			invoice.CAPIBLOCK_CREADEDDATE = tarih;
			invoice.CAPIBLOCK_CREATEDHOUR = (short)tarih.Hour;
			invoice.CAPIBLOCK_CREATEDMIN = (short)tarih.Minute;
			invoice.CAPIBLOCK_CREATEDSEC = (short)tarih.Second;
			invoice.RECSTATUS = 1;

			// For an e-invoice taxpayer company, the invoice stands in for the despatch. This
			// overrides the EDESPATCH value set above.
			if (firmaEFaturaMukellefi == true)
			{
				irsaliye.EDESPATCH = 0;
				invoice.INSTEADOFDESP = 1;
			}

			// The despatch is marked as billed with one invoice, and the invoice hangs off it
			// rather than being returned on its own.
			irsaliye.BILLED = 1;
			irsaliye.FICHECNT = 1;
			irsaliye.INVOICE = invoice;

			// The ledger line is built only for a positive account reference, so a slip with
			// account id 0 gets an invoice but no ledger line. Its amount, currency, rate and net
			// are copied from the invoice, and its month and year are split out of the invoice
			// date.
			if (invoice.CLIENTREF > 0)
			{
				var clflineNet = new LG_FFF_PP_CLFLINE();
				clflineNet.CLIENTREF = invoice.CLIENTREF;
				clflineNet.DATE_ = invoice.DATE_;
				clflineNet.DEPARTMENT = 0;
				clflineNet.BRANCH = invoice.BRANCH;
				clflineNet.MODULENR = MODULENR.INVOICE;
				clflineNet.TRCODE = CLFLINE_TRCODE.PERAKENDE_SATIS_FATURASI;
				clflineNet.TRANNO = invoice.FICHENO;
				clflineNet.SIGN = 1;
				clflineNet.AMOUNT = invoice.NETTOTAL;
				clflineNet.TRCURR = invoice.TRCURR;
				clflineNet.TRRATE = invoice.TRRATE;
				clflineNet.TRNET = invoice.TRNET;
				clflineNet.REPORTRATE = invoice.REPORTRATE;
				clflineNet.CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo;
				clflineNet.CAPIBLOCK_CREADEDDATE = tarih;
				clflineNet.CAPIBLOCK_CREATEDHOUR = (short)tarih.Hour;
				clflineNet.CAPIBLOCK_CREATEDMIN = (short)tarih.Minute;
				clflineNet.CAPIBLOCK_CREATEDSEC = (short)tarih.Second;
				clflineNet.RECSTATUS = 1;
				clflineNet.LINEEXCTYP = invoice.LINEEXCTYP;
				clflineNet.MONTH_ = (short)invoice.DATE_.Month;
				clflineNet.YEAR_ = (short)invoice.DATE_.Year;
				clflineNet.DOCDATE = invoice.DATE_;
				clflineNet.FTIME = invoice.TIME_;
				clflineNet.GUID = Guid.NewGuid().ToString().ToUpper();
				invoice.CLFLINE = clflineNet;
			}
		}

		// The line list is replaced with a new empty list before filling, so any earlier lines are
		// dropped.
		irsaliye.STLINES = [];

		// Slip lines are processed in list order. Each stock line takes its date, time,
		// transaction code, direction and account from the despatch header rather than from the
		// slip line.
		for (var i = 0; i < fis.Satirlar.Count; i++)
		{
			var fisSatiri = fis.Satirlar[i];

			var satir = new LG_FFF_PP_STLINE();
			satir.ORDFICHEREF = fisSatiri.SiparisERPId.GetValueOrDefault();
			satir.ORDTRANSREF = fisSatiri.SiparisSatiriERPId.GetValueOrDefault();
			satir.STOCKREF = fisSatiri.UrunId;
			satir.LINETYPE = fisSatiri.Tur.Cast<STLINE_LINETYPE>();
			satir.TRCODE = (short)irsaliye.TRCODE;
			satir.DATE_ = irsaliye.DATE_;
			satir.FTIME = irsaliye.FTIME;
			// Lines flagged as slip sub-lines are marked FINAL, and all other lines ORIGINAL.
			satir.GLOBTRANS = fisSatiri.FisAltSatiri ? STLINE_GLOBTRANS.FINAL : STLINE_GLOBTRANS.ORIGINAL;
			satir.IOCODE = irsaliye.IOCODE;
			satir.STFICHELNNO = fisSatiri.SiraNo;
			// An invoice line number is set only when an invoice is created. Otherwise it is 0.
			satir.INVOICELNNO = parametreler.SistemParametreleri.MalKabulFisiIslendigindeFaturaOlustur ? fisSatiri.SiraNo : (short)0;
			satir.CLIENTREF = irsaliye.CLIENTREF;
			satir.AMOUNT = fisSatiri.Miktar;
			satir.PRICE = fisSatiri.BirimFiyat;
			satir.TOTAL = fisSatiri.Tutar;
			satir.DISCPER = fisSatiri.Oran;
			satir.DISTCOST = fisSatiri.DagitilanMaliyetTutari;
			satir.DISTDISC = fisSatiri.DagitilanIndirimTutari;
			satir.DISTEXP = 0;
			satir.TRCURR = fisSatiri.DovizTuru.Cast<CURTYPE>();
			satir.TRRATE = fisSatiri.DovizKuru;
			satir.REPORTRATE = fisSatiri.DovizKuruRaporlama;
			satir.UOMREF = fisSatiri.BirimId;
			satir.USREF = fisSatiri.BirimSetiId;
			satir.UINFO1 = fisSatiri.Carpan1;
			satir.UINFO2 = fisSatiri.Carpan2;
			satir.VAT = fisSatiri.KdvOrani;
			satir.VATAMNT = fisSatiri.KdvTutari;
			satir.VATMATRAH = fisSatiri.KdvMatrahi;
			satir.SOURCEINDEX = fisSatiri.AmbarNo;
			satir.LINENET = fisSatiri.NetTutar;
			// Line month and year come from the line date, which is the slip date.
			satir.MONTH_ = (short)satir.DATE_.Month;
			satir.YEAR_ = (short)satir.DATE_.Year;
			satir.OUTPUTIDCODE = fisSatiri.GirisIzlemeNumarasi;
			satir.SPECODE = fisSatiri.HareketOzelKodu;
			satir.SPECODE2 = fisSatiri.HareketOzelKodu2;
			satir.VARIANTREF = fisSatiri.VaryantId.GetValueOrDefault();
			satir.AFFECTRISK = irsaliye.AFFECTRISK;
			satir.LINEEXP = fisSatiri.SatirAciklamasi;
			satir.SALESMANREF = fisSatiri.SatisElemaniId.GetValueOrDefault();
			satir.GUID = Guid.NewGuid().ToString().ToUpper();

			// The line is added before its serial/lot transactions are built. Those transactions
			// are then added to this same line object.
			irsaliye.STLINES.Add(satir);

			for (var j = 0; j < fisSatiri.SeriLotlar.Count; j++)
			{
				var satirSeriLot = fisSatiri.SeriLotlar[j];

				// An entry is skipped only when both its serial/lot id and its location are 0. A
				// non-zero value in either one keeps it.
				if (satirSeriLot.SeriLotId == 0 && satirSeriLot.ERPStokYeriId == 0)
				{
					continue;
				}

				var slTransaction = new LG_FFF_PP_SLTRANS();

				// The line number uses the entry's position in the source list, so skipped entries
				// leave gaps. If the second of three entries is skipped, the numbers are 1 and 3.
				slTransaction.LINENR = (short)(j + 1);
				slTransaction.ITEMREF = satirSeriLot.MalzemeId;
				slTransaction.DATE_ = satir.DATE_;
				slTransaction.IOCODE = IOCODE.INCOMING;
				slTransaction.INVENNO = fisSatiri.AmbarNo;
				slTransaction.FICHETYPE = satir.TRCODE;
				slTransaction.SLTYPE = (SERILOTN_SLTYPE)satirSeriLot.SeriLotTuru;
				slTransaction.SLREF = satirSeriLot.SeriLotId;
				slTransaction.LOCREF = satirSeriLot.ERPStokYeriId;
				// The entry quantity is converted to the main unit through the line's factors. For
				// example, 12 / 12 * 1 = 1. The line's Carpan1 must be non-zero.
				slTransaction.MAINAMOUNT = satirSeriLot.Miktar / fisSatiri.Carpan1 * fisSatiri.Carpan2;
				slTransaction.UOMREF = satirSeriLot.BirimId;
				slTransaction.AMOUNT = satirSeriLot.Miktar;
				// UINFO1 and UINFO2 hold the entry quantity and the main-unit quantity, not the
				// line's factors.
				slTransaction.UINFO1 = slTransaction.AMOUNT;
				slTransaction.UINFO2 = slTransaction.MAINAMOUNT;
				slTransaction.EXPDATE = satirSeriLot.SonKullanmaTarihi.Date;
				slTransaction.GUID = Guid.NewGuid().ToString().ToUpper();
				slTransaction.VARIANTREF = fisSatiri.VaryantId.GetValueOrDefault();

				satir.SLTRANS.Add(slTransaction);

				// The source entry is the key, so the caller can find the transaction created for
				// each serial/lot after the call returns.
				sonuc.MapMalKabulFisSatiriSeriLot.Add(satirSeriLot, slTransaction);
			}
		}

		return sonuc;
	}
}
