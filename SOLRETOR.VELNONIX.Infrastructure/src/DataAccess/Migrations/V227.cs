namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V227 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			// The formulas seeded by V057 name '[TARTI]' and '[TARTI 2]', which match no property
			// once V084 has renamed the weighings to 'TARTIM' and 'TARTIM2'. Only formulas still as
			// seeded are changed.
			migrator.ExecuteNonQuery("UPDATE TARTIOZELLIK SET VTEXT = '[D2]  +  [TARTIM]' WHERE ACK = 'SONUC' AND VTEXT = '[D2]  +  [TARTI]'");
			migrator.ExecuteNonQuery("UPDATE TARTIOZELLIK SET VTEXT = '[TARTIM2]  +  [D3]  +  [D4]  +  [D9]' WHERE ACK = 'SONUC2' AND VTEXT = '[TARTI 2]  +  [D3]  +  [D4]  +  [D9]'");
		}
	}
}
