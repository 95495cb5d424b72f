/*
 * Seeds one TARTIOZSET row and one TARTIMAMULTANIM row. The OZELLIKSETID of 1 matches the ID the
 * set row receives when TARTIOZSET was empty. D5 and D10 carry the SONUC and SONUC2 expressions
 * from V057.
 */
using System.Text.Json;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V062 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZSET (SETNO, ACK, OLUS_TRH, OLUSTURAN, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                       VALUES (0 , 'Tartı Temel Özellik Seti', GETUTCDATE(), 1 , NULL, NULL , 1)");

			// RECETEID, MAMULID and MAMULKODU are 0 here; V086 matches this row by MAMULID 0 and
			// MAMULKODU 0.
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIMAMULTANIM  (RECETEID, MAMULID, OZELLIKSETID, SEVKBIRIM, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH ,AKTIF,
                                                             MAMULKODU,OZELLIKSETACK, SEVKTANIM,TARTIM,D2,D3 ,D4 ,D5, TARTIM2,D7,D8,D9,D10 )
                                                             VALUES (0 , 0 , 1 ,'KG' , 1 , GETUTCDATE(), NULL , NULL, 1 ,
                                                                    0, 'Tartı Temel Özellik Seti', 'SONUC' , 0 , 0 , 0 , 0 , '[D2]  +  [TARTI]' , 0 , 0 , 0 , 0 , '[TARTI 2]  +  [D3]  +  [D4]  +  [D9]' )");
		}
	}
}
