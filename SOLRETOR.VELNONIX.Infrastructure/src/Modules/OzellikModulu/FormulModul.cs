/*
 * Evaluates arithmetic formulas whose operands are bracketed field descriptions, such as
 * "[A]*[B]". Each known value is substituted into the text, and the result is computed with
 * DataTable.Compute. FormulAlanlariniHesapla handles the property case: for every formula-type
 * value it takes the formula text of the property with the same Id and writes the rounded result
 * back into that value. The three evaluators differ in the value type they read and in whether
 * they map "Evet"/"Hayır" to "1"/"0".
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace SOLRETOR.VELNONIX.Infrastructure.Modules.OzellikModulu
{
    public class FormulModul
    {
        /// <summary>
        /// Formula values are processed in list order, and each result is written into the same
        /// list that later formulas read. A formula that refers to another formula field therefore
        /// sees that field's new result only if the field comes earlier; otherwise it sees the old
        /// Deger, or 0 when that is blank.
        /// </summary>
        public void FormulAlanlariniHesapla(
          List<Ozellik> ozellikler,
          List<OzellikDegerDTO> ozellikDegerler)
        {
            if (ozellikler == null)
                throw new ArgumentNullException(nameof(ozellikler));
            if (ozellikDegerler == null)
                throw new ArgumentNullException(nameof(ozellikDegerler));
            foreach (OzellikDegerDTO formulDeger in ozellikDegerler.Where<OzellikDegerDTO>(x => x.Tur == OzellikTur.Formul).ToList<OzellikDegerDTO>())
            {
                Ozellik ozellik = ozellikler.FirstOrDefault<Ozellik>(x => x.Id == formulDeger.Id);
                // A formula value with no matching property, or whose property has blank formula
                // text, gets "-999" instead of a computed result.
                if (ozellik == null || string.IsNullOrWhiteSpace(ozellik.VTEXT))
                    formulDeger.Deger = "-999";
                else
                    formulDeger.Deger = Math.Round(Convert.ToDouble(this.FormulDegerHesapla(ozellik.VTEXT, ozellikDegerler), CultureInfo.InvariantCulture) + 4.9E-06, 5).ToString(CultureInfo.InvariantCulture);
            }
        }

        public string FormulDegerHesapla(string formul, List<OzellikDegerDTO> ozellikDegerler)
        {
            if (formul == null)
                throw new ArgumentNullException(nameof(formul));
            if (ozellikDegerler == null)
                throw new ArgumentNullException(nameof(ozellikDegerler));
            foreach (OzellikDegerDTO ozellikDeger in ozellikDegerler)
            {
                // The mapping overwrites Deger in the caller's list, so after this call those
                // values hold "1" or "0" instead of the words.
                if (ozellikDeger.Deger == "Evet")
                    ozellikDeger.Deger = "1";
                else if (ozellikDeger.Deger == "Hayır")
                    ozellikDeger.Deger = "0";
                string str = string.IsNullOrWhiteSpace(ozellikDeger.Deger) ? "0" : ozellikDeger.Deger;
                // Decimal commas become dots because Compute reads numeric literals with a dot
                // separator.
                formul = formul.Replace("[" + ozellikDeger.Aciklama + "]", str.Replace(",", "."));
            }
            // Placeholders with no matching field become 0, since Compute would otherwise read the
            // bracketed text as a column of the empty table.
            formul = Regex.Replace(formul, "\\[[^\\]]*\\]", "0");
            // The computed value is formatted with the current culture, so a decimal comma is
            // turned into a dot; FormulAlanlariniHesapla then parses it with the invariant
            // culture.
            return new DataTable().Compute(formul, (string)null).ToString().Replace(",", ".");
        }

        public string TartiFormulDegerHesapla(
          string formul,
          List<TartiOzellikDegerDTO> ozellikDegerler)
        {
            if (formul == null)
                throw new ArgumentNullException(nameof(formul));
            if (ozellikDegerler == null)
                throw new ArgumentNullException(nameof(ozellikDegerler));
            // Unlike the other two evaluators, this one does no Evet/Hayır mapping and leaves the
            // caller's values unchanged.
            foreach (TartiOzellikDegerDTO ozellikDeger in ozellikDegerler)
            {
                string str = string.IsNullOrWhiteSpace(ozellikDeger.DEGER) ? "0" : ozellikDeger.DEGER;
                formul = formul.Replace("[" + ozellikDeger.ACK + "]", str.Replace(",", "."));
            }
            formul = Regex.Replace(formul, "\\[[^\\]]*\\]", "0");
            return new DataTable().Compute(formul, (string)null).ToString().Replace(",", ".");
        }

        public string KaliteKontrolFormulDegerHesapla(
          string formul,
          List<ProsesKaliteKontrolFormGirisiDeger> degerler)
        {
            if (formul == null)
                throw new ArgumentNullException(nameof(formul));
            if (degerler == null)
                throw new ArgumentNullException(nameof(degerler));
            foreach (ProsesKaliteKontrolFormGirisiDeger kaliteKontrolFormGirisiDeger in degerler)
            {
                if (kaliteKontrolFormGirisiDeger.Deger == "Evet")
                    kaliteKontrolFormGirisiDeger.Deger = "1";
                else if (kaliteKontrolFormGirisiDeger.Deger == "Hayır")
                    kaliteKontrolFormGirisiDeger.Deger = "0";
                string str = string.IsNullOrWhiteSpace(kaliteKontrolFormGirisiDeger.Deger) ? "0" : kaliteKontrolFormGirisiDeger.Deger;
                formul = formul.Replace("[" + kaliteKontrolFormGirisiDeger.ProsesKaliteKontrolFormAlani.Aciklama + "]", str.Replace(",", "."));
            }
            formul = Regex.Replace(formul, "\\[[^\\]]*\\]", "0");
            return new DataTable().Compute(formul, (string)null).ToString().Replace(",", ".");
        }
    }
}
