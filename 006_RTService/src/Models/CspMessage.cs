/*
 * Wraps a single ActionMessageCSP_p_1_0 as the message's only property.
 */
namespace RTService.Models
{
    public class CspMessage
    {
        public ActionMessageCSP_p_1_0 ActionMessageCSP_p_1_0 { get; set; }
    }
}
