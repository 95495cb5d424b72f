/*
 * Builds one T-SQL batch that pairs an account's SIGN 1 lines (Tahsilat) with its SIGN 0 lines
 * (Borc), oldest first. It runs the batch and returns every pairing with its day count and
 * weighted average Vade figures. The caller builds the provider with a PeriodContext and sets
 * Filter. GetReport then checks CariId, gets the line table name from Table<T>, and passes the
 * text to Database.ExecuteList, which maps the final result set onto CariOrtalamaVadeRaporuRM. All
 * matching state lives in temp tables and variables inside the batch, which drops its tables
 * before it ends.
 */
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.CariOrtalamaVadeRaporu {
    /// <summary>
    /// Holds no result state of its own; each GetReport call builds and runs a fresh batch from the
    /// current Filter.
    /// </summary>
    public class CariOrtalamaVadeRaporuProvider {
        /// <summary>
        /// Supplies both the database that runs the batch and the table names returned by
        /// Table&lt;T&gt;; it is set once in the constructor and never replaced.
        /// </summary>
        private readonly PeriodContext _periodContext;

        /// <summary>
        /// GetReport reads only CariId from this and throws when it is null, so it must be assigned
        /// before each call; setting it again between calls reuses the provider for another CariId.
        /// </summary>
        public CariOrtalamaVadeRaporuFilter Filter { get; set; }

        public CariOrtalamaVadeRaporuProvider(PeriodContext periodContext) {
            this._periodContext = periodContext;
        }

        /// <summary>
        /// Yields one row per Tahsilat, one row per Tahsilat-to-Borc pairing and one row per Borc
        /// still partly open after all payments, sorted by Tarih then Saat, with the three averages
        /// repeated on every row. A Borc closed over several Tahsilat rows appears once per
        /// Tahsilat, each time with Borc holding what was open before that Tahsilat. The matching
        /// never compares the two dates, so a Borc dated after the Tahsilat that closes it gets a
        /// negative Vade.
        /// </summary>
        public List<CariOrtalamaVadeRaporuRM> GetReport() {
            // A missing Filter or a CariId of zero or below stops here with
            // InvalidOperationException before any SQL is built; CariId is an int, so it enters
            // the batch as a plain number.
            if (Filter == null || Filter.CariId <= 0) {
                throw new InvalidOperationException("Filtre gereklidir");
            }

            // Borc lines (SIGN 0, AMOUNT above 0) are copied into #BORCLAR, and Tahsilat lines
            // (SIGN 1, AMOUNT above 0) are walked in Tarih, Saat order. Each Tahsilat adds its own
            // row, then closes still-open Borc rows oldest first. Each Borc is closed by the
            // smaller of its open amount and the Tahsilat's remainder, and the walk stops when
            // that remainder reaches 0. Example: Borc 100 on day 1 and 50 on day 5, Tahsilat 120
            // on day 10. The first Borc closes 100 with Vade 9 and Hesaplama1 900. The second
            // closes 20 with Vade 5 and Hesaplama1 100, leaving 30 open.
            string sql = $@"
DECLARE @CariId int = {Filter.CariId};

CREATE TABLE #RESULT (
    Id int,
    Tarih datetime,
    Saat int,
    IOCODE smallint,
    Islem nvarchar(20),
    AsilBorcTutari float,
    Borc float,
    AsilAlacakTutari float,
    Alacak float,
    Bakiye float,
    KapatanIslemId int,
    KapatanTutar float,
    KapananTutar float,
    AsilBorctanKalanTutar float,
    AsilAlacaktanKalanTutar float,
    KapanmaTarihi datetime,
    Vade int,
    Hesaplama1 float,
    Hesaplama2 float,
    Kapanma bit
)

CREATE TABLE #BORCLAR (
    Id int,
    Tarih datetime,
    Saat int,
    Borc float,
    KapatilanTutar float DEFAULT 0,
    KapatanTahsilatId int
)

INSERT INTO #BORCLAR (Id, Tarih, Saat, Borc)
SELECT Id, Tarih, Saat, Borc
FROM (
    SELECT LOGICALREF AS Id
          ,DATE_ AS Tarih
          ,FTIME AS Saat
          ,AMOUNT AS Borc
    FROM {Table<LG_FFF_PP_CLFLINE>()}
    WHERE CLIENTREF = @CariId AND SIGN = 0 -- Borc
) T
WHERE Borc > 0
ORDER BY Tarih, Saat;

DECLARE @TahsilatId int, @TahsilatTarih datetime, @TahsilatSaat int, @TahsilatTutar float;
DECLARE @BorcId INT, @BorcTarih DATE, @BorcSaat int, @BorcTutar float, @BorcKapatilanTutar float;
DECLARE @KalanTahsilatTutari float, @KapatilacakBorcTutari float, @KapananBorcTutari float;

DECLARE tahsilat_cursor CURSOR FOR

SELECT Id, Tarih, Saat, Alacak
FROM (
    SELECT LOGICALREF AS Id
          ,DATE_ AS Tarih
          ,FTIME AS Saat
          ,AMOUNT AS Alacak
    FROM {Table<LG_FFF_PP_CLFLINE>()}
    WHERE CLIENTREF = @CariId AND SIGN = 1 -- Tahsilat
) T
WHERE Alacak > 0
ORDER BY Tarih, Saat;

OPEN tahsilat_cursor;

FETCH NEXT FROM tahsilat_cursor INTO @TahsilatId, @TahsilatTarih, @TahsilatSaat, @TahsilatTutar;

WHILE @@FETCH_STATUS = 0
BEGIN
    INSERT INTO #RESULT
    (
        Id,
        Tarih,
        Saat,
        IOCODE,
        Islem,
        AsilBorcTutari,
        Borc,
        AsilAlacakTutari,
        Alacak,
        Bakiye,
        KapatanIslemId,
        KapatanTutar,
        KapananTutar,
        AsilBorctanKalanTutar,
        AsilAlacaktanKalanTutar,
        KapanmaTarihi,
        Vade
    )
    VALUES
    (
        @TahsilatId,                                 -- Id
        @TahsilatTarih,                              -- Tarih
        @TahsilatSaat,                               -- Saat
        2,                                           -- IOCODE
        'Tahsilat',                                  -- Islem
        0,                                           -- AsilBorcTutari
        0,                                           -- Borc
        0,                                           -- AsilAlacakTutari
        @TahsilatTutar,                              -- Alacak
        -1,                                          -- Bakiye TODO: Buranın değeri anlaşılmadı
        0,                                           -- KapatanIslemId
        0,                                           -- KapatanTutar
        0,                                           -- KapananTutar
        0,                                           -- AsilBorctanKalanTutar
        0,                                           -- AsilAlacaktanKalanTutar
        NULL,                                        -- KapanmaTarihi
        NULL                                         -- Vade
    )

    SET @KalanTahsilatTutari = @TahsilatTutar

    DECLARE borc_cursor CURSOR FOR
    SELECT Id, Tarih, Saat, Borc, KapatilanTutar
    FROM #BORCLAR
    WHERE KapatilanTutar < Borc
    ORDER BY Tarih, Saat;

    OPEN borc_cursor;

    FETCH NEXT FROM borc_cursor INTO @BorcId, @BorcTarih, @BorcSaat, @BorcTutar, @BorcKapatilanTutar;

    WHILE @@FETCH_STATUS = 0 AND @KalanTahsilatTutari > 0
    BEGIN
        SET @KapatilacakBorcTutari = @BorcTutar - @BorcKapatilanTutar;

        IF @KapatilacakBorcTutari <= @KalanTahsilatTutari
        BEGIN
            SET @KapananBorcTutari = @KapatilacakBorcTutari
        END
        ELSE
        BEGIN
            SET @KapananBorcTutari = @KalanTahsilatTutari
        END

        INSERT INTO #RESULT
        (
            Id,
            Tarih,
            Saat,
            IOCODE,
            Islem,
            AsilBorcTutari,
            Borc,
            AsilAlacakTutari,
            Alacak,
            Bakiye,
            KapatanIslemId,
            KapatanTutar,
            KapananTutar,
            AsilBorctanKalanTutar,
            AsilAlacaktanKalanTutar,
            KapanmaTarihi,
            Vade,
            Hesaplama1,
            Hesaplama2,
            Kapanma
        )
        VALUES
        (
            @BorcId,                                                              -- Id
            @BorcTarih,                                                           -- Tarih
            @BorcSaat,                                                            -- Saat
            1,                                                                    -- IOCODE
            'Satış',                                                              -- Islem
            @BorcTutar,                                                           -- AsilBorcTutari
            @KapatilacakBorcTutari,                                               -- Borc
            @TahsilatTutar,                                                       -- AsilAlacakTutari
            0,                                                                    -- Alacak
            -1,                                                                   -- Bakiye TODO: Buranın değeri anlaşılmadı
            @TahsilatId,                                                          -- KapatanIslemId
            @TahsilatTutar,                                                       -- KapatanTutar
            @KapananBorcTutari,                                                   -- KapananTutar
            @KapatilacakBorcTutari - @KapananBorcTutari,                          -- AsilBorctanKalanTutar
            @KalanTahsilatTutari - @KapananBorcTutari,                            -- AsilAlacaktanKalanTutar
            @TahsilatTarih,                                                       -- KapanmaTarihi
            DATEDIFF(day, @BorcTarih, @TahsilatTarih),                            -- Vade
            DATEDIFF(day, @BorcTarih, @TahsilatTarih) * @KapananBorcTutari,       -- Hesaplama1
            @KapananBorcTutari,                                                   -- Hesaplama2
            1                                                                     -- Kapanma
        )

        SET @KalanTahsilatTutari = @KalanTahsilatTutari - @KapananBorcTutari

        UPDATE #BORCLAR SET KapatilanTutar = KapatilanTutar + @KapananBorcTutari WHERE Id = @BorcId

        FETCH NEXT FROM borc_cursor INTO @BorcId, @BorcTarih, @BorcSaat, @BorcTutar, @BorcKapatilanTutar
    END

    CLOSE borc_cursor;

    DEALLOCATE borc_cursor;

    FETCH NEXT FROM tahsilat_cursor INTO @TahsilatId, @TahsilatTarih, @TahsilatSaat, @TahsilatTutar;
END

CLOSE tahsilat_cursor;

DEALLOCATE tahsilat_cursor;

DECLARE borc_cursor CURSOR FOR
SELECT Id, Tarih, Saat, Borc, KapatilanTutar
FROM #BORCLAR
WHERE KapatilanTutar < Borc;

OPEN borc_cursor;

FETCH NEXT FROM borc_cursor INTO @BorcId, @BorcTarih, @BorcSaat, @BorcTutar, @BorcKapatilanTutar;

WHILE @@FETCH_STATUS = 0
BEGIN
    SET @KapatilacakBorcTutari = @BorcTutar - @BorcKapatilanTutar;

    IF @KapatilacakBorcTutari <= @KalanTahsilatTutari
    BEGIN
        SET @KapananBorcTutari = @KapatilacakBorcTutari
    END
    ELSE
    BEGIN
        SET @KapananBorcTutari = @KalanTahsilatTutari
    END

    INSERT INTO #RESULT
    (
        Id,
        Tarih,
        Saat,
        IOCODE,
        Islem,
        AsilBorcTutari,
        Borc,
        AsilAlacakTutari,
        Alacak,
        Bakiye,
        KapatanIslemId,
        KapatanTutar,
        KapananTutar,
        AsilBorctanKalanTutar,
        AsilAlacaktanKalanTutar,
        KapanmaTarihi,
        Vade,
        Hesaplama1,
        Hesaplama2,
        Kapanma
    )
    VALUES
    (
        @BorcId,                                                              -- Id
        @BorcTarih,                                                           -- Tarih
        @BorcSaat,                                                            -- Saat
        1,                                                                    -- IOCODE
        'Satış',                                                              -- Islem
        @BorcTutar,                                                           -- AsilBorcTutari
        @KapatilacakBorcTutari,                                               -- Borc
        0,                                                                    -- AsilAlacakTutari
        0,                                                                    -- Alacak
        -1,                                                                   -- Bakiye TODO: Buranın değeri anlaşılmadı
        0,                                                                    -- KapatanIslemId
        0,                                                                    -- KapatanTutar
        0,                                                                    -- KapananTutar
        0,                                                                    -- AsilBorctanKalanTutar
        0,                                                                    -- AsilAlacaktanKalanTutar
        NULL,                                                                 -- KapanmaTarihi
        DATEDIFF(day, @BorcTarih, GETDATE()),                                 -- Vade
        DATEDIFF(day, @BorcTarih, GETDATE()) * @KapatilacakBorcTutari,        -- Hesaplama1
        @KapatilacakBorcTutari,                                               -- Hesaplama2
        0                                                                     -- Kapanma
    )

    SET @KalanTahsilatTutari = @KalanTahsilatTutari - @KapananBorcTutari

    UPDATE #BORCLAR SET KapatilanTutar = KapatilanTutar + @KapananBorcTutari WHERE Id = @BorcId

    FETCH NEXT FROM borc_cursor INTO @BorcId, @BorcTarih, @BorcSaat, @BorcTutar, @BorcKapatilanTutar
END

CLOSE borc_cursor;

DEALLOCATE borc_cursor;

SELECT *,
      (SELECT CASE WHEN SUM(Hesaplama2) = 0 THEN -1 ELSE SUM(Hesaplama1) / SUM(Hesaplama2) END FROM #RESULT) AS GenelOrtalamaVade,
      (SELECT CASE WHEN SUM(Hesaplama2) = 0 THEN -1 ELSE SUM(Hesaplama1) / SUM(Hesaplama2) END FROM #RESULT WHERE Kapanma = 1) AS KapandiOrtalamaVade,
      (SELECT CASE WHEN SUM(Hesaplama2) = 0 THEN -1 ELSE SUM(Hesaplama1) / SUM(Hesaplama2) END FROM #RESULT WHERE Kapanma = 0) AS KapanmadiOrtalamaVade
FROM #RESULT
ORDER BY Tarih, Saat

DROP TABLE #BORCLAR
DROP TABLE #RESULT
                ";

            // After the Tahsilat loop, each Borc still below its full amount gets a Kapanma 0 row,
            // with Vade counted to GETDATE() and Hesaplama1 = Vade × open amount. The final SELECT
            // adds SUM(Hesaplama1) / SUM(Hesaplama2) over all rows, over Kapanma 1 and over
            // Kapanma 0, or -1 when that sum is 0. Tahsilat rows leave both columns NULL, so SUM
            // skips them. Continuing the example with today as day 30: the open 30 gets Vade 25
            // and Hesaplama1 750. KapandiOrtalamaVade is 1000 / 120 ≈ 8.33 and GenelOrtalamaVade
            // is 1750 / 150 ≈ 11.67. No parameters are passed because every value is already in
            // the text.
            return _periodContext.Database.ExecuteList<CariOrtalamaVadeRaporuRM>(sql, null);
        }
        /// <summary>
        /// Asks the context for the table name mapped to T. GetReport splices the returned text
        /// straight into the batch twice, for the Borc read and for the Tahsilat cursor, so it must
        /// be a valid table reference.
        /// </summary>
        public string Table<T>() {
            return _periodContext.TableName<T>();
        }
    }
}
