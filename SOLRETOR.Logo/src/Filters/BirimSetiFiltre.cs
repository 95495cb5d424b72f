/*
 * Turns its filter values into a SqlConditionBuilder with conditions on the LOGICALREF, CODE and
 * UNITSETREF columns.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql;

namespace SOLRETOR.Logo.Filters
{
	public class BirimSetiFiltre
	{
		public List<int> Idler { get; set; }
		public string Kod { get; set; }
		public int? BirimSetiId { get; set; }

		public BirimSetiFiltre()
		{
			// Starts empty so callers can add ids without creating the list first.
			Idler = new List<int>();
		}

		public SqlConditionBuilder CreateBuilder()
		{
			SqlConditionBuilder conditionBuilder = new SqlConditionBuilder();
			// This condition is added whatever the properties hold.
			conditionBuilder.Add("LOGICALREF > 1");
			conditionBuilder.AddIn("LOGICALREF", Idler);
			conditionBuilder.AddLike("CODE", Kod);
			conditionBuilder.AddId("UNITSETREF", BirimSetiId);
			return conditionBuilder;
		}
	}
}
