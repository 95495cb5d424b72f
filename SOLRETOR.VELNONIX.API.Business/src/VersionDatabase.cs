/*
 * Reads the database version stored in the VERS table and checks whether a caller's minimum
 * version is satisfied by it.
 */
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System;
using System.Text.RegularExpressions;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class VersionDatabase : DatabaseBaseUretim
    {

        public VersionDatabase(string database) : base(database) { }

        public string GetVersion()
        {
            string sql = "SELECT * FROM VERS";

            // Takes the first column of the first row; an empty table makes Rows[0] throw.
            return (string)Database.ExecuteDataTable(sql).Rows[0][0];
        }

        public bool VersiyonKontrolEt(string minVersion)
        {
            if (minVersion == null) throw new ArgumentNullException(nameof(minVersion));
            if (!Regex.IsMatch(minVersion, @"\d\.\d{2}\.\d{2}\.\d{3}")) throw new FormatException("Versiyon numarası beklenilen formatta değildi. Ör: 3.19.52.001 şeklinde olmalı.");

            Version baseVersion = new Version(GetVersion());

            Version vers = new Version(minVersion);

            return vers <= baseVersion;

        }

    }
}
