/*
 * Holds one credit record. Amount, service charge and balance are doubles, while user, number,
 * type, the charge fields, tenant and created date are typed object and accept any shape.
 */
using System;
namespace Belrelix.Models.Candidate
{
    public class SmsCredit
    {
        public int Id	{ get; set; }
		public object UserId { get; set; }
		public object Number { get; set; }
		public object Type { get; set; }
		public double Amount { get; set; }
		public double ServiceCharge { get; set; }
		public double Balance { get; set; }
		public object StripeChargeId { get; set; }
		public object StripeChargeStatus { get; set; }
		public object Tenant { get; set; }
		public object CreatedDate { get; set; }
		public int TenantId { get; set; }
		public int CreditId { get; set; }
		public bool CheckCredit { get; set; }
    }
}
