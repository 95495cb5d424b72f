/*
 * Links a station to an operator number through ISTOPERATOR, keyed on both ids. The related
 * Istasyon and Operator objects are declared as public fields rather than properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{

    [Table("ISTOPERATOR")]
    public class IstasyonOperator
	{
		public Istasyon Istasyon;

		public Operator Operator;

		[Key]
		[Column("ISTID",Order=1)]
		public int IstasyonId { get; set; }

		/// <summary>
		/// ref id: OPERATOR.OPERATORNO  int
		/// </summary>
		[Key]
		[Column("OPERATORNO",Order=2)]
		public int OperatorNo { get; set; }
	}
}
