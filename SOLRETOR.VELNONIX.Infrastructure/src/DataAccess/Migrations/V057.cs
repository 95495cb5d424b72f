/*
 * Seeds TARTIOZELLIK with ten active rows ordered by SIRALAMA 1 to 10, each created by user 1 at
 * the current UTC time. Most rows have TUR 2 and a VTEXT of '0'. The two TUR 6 rows store in VTEXT
 * an expression that names the ACK values of other rows in brackets. V084 later renames rows by
 * their SIRALAMA, so these numbers must stay stable.
 */
using System.Text.Json;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V057 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			// Each insert omits ID, so the identity column numbers the rows in the order these
			// statements run.
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (1 , 'TARTI', 2, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (2 , 'D2', 2, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (3 , 'D3', 2, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (4 , 'D4', 2, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			// The SONUC expression '[D2]  +  [TARTI]' refers to the rows with SIRALAMA 2 and 1.
			// V062 copies the same text into TARTIMAMULTANIM.D5.
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (5 , 'SONUC', 6,  '[D2]  +  [TARTI]'  , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (6 , 'TARTI2', 2, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (7 , 'D7', 2, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			// D8 is the only input row here with TUR 1 instead of 2.
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (8 , 'D8', 1, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES (9 , 'D9', 2, 0 , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");
			// This row's VTEXT holds the expression that V062 copies into TARTIMAMULTANIM.D10 with
			// identical spacing.
			migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZELLIK (SIRALAMA, ACK, TUR, VTEXT, VREF, OLUSTURAN, OLUS_TRH, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                         VALUES(10 , 'SONUC2', 6,  '[TARTI 2]  +  [D3]  +  [D4]  +  [D9]'  , NULL, 1, GETUTCDATE() , NULL , NULL , 1)");

		}
	}
}
