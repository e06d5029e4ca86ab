/*
 * Plain property holders with no logic. RazorPayload groups an amount, currency, receipt and
 * capture flag, and RazorResp mirrors a returned record with its id, status, paid and due amounts,
 * attempt count, notes and creation time.
 */
using System.Collections.Generic;

namespace Matrimonial
{
    public class RazorPayload
    {
        public int amount { get; set; }
        public string currency { get; set; }
        public string receipt { get; set; }
        public int payment_capture { get; set; }
    }

    public class RazorResp
    {
        public string id { get; set; }
        public string entity { get; set; }
        public int amount { get; set; }
        public int amount_paid { get; set; }
        public int amount_due { get; set; }
        public string currency { get; set; }
        public string receipt { get; set; }
        public object offer_id { get; set; }
        public string status { get; set; }
        public int attempts { get; set; }
        public List<object> notes { get; set; }
        public int created_at { get; set; }
    }
}
