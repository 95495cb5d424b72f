/*
 * Checks that an invoice's posting date and document date come out as separate DATE and DOC_DATE
 * elements, written day.month.year, from both ToTransferXml extensions.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Tests;

/// <summary>
/// Invoice transfer document built by the Models and the Xml extension.
/// </summary>
public class FaturaAktarimXmlTests
{
    [Fact]
    public void ToTransferXml_BelgeTarihiDocDateOlarakYazilir()
    {
        var fatura = new LG_FFF_PP_INVOICE
        {
            TRCODE = INVOICE_TRCODE.SatinalmaFaturasi,
            DATE_ = new DateTime(2024, 3, 15),
            DOCDATE = new DateTime(2024, 3, 10),
            STLINES = []
        };

        // The same invoice goes through both extension classes, so each one must write DATE_ to
        // DATE and DOCDATE to DOC_DATE.
        foreach (var xml in new[] { LG_FFF_PP_INVOICEExtensions.ToTransferXml(fatura), Xml.LG_FFF_PP_INVOICEExtensions.ToTransferXml(fatura) })
        {
            var invoice = xml.Root.Element("INVOICE");
            Assert.Equal(("15.03.2024", "10.03.2024"), (invoice.Element("DATE").Value, invoice.Element("DOC_DATE").Value));
        }
    }
}
