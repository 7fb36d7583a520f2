/*
 * Text record pairing an identifier and an address with a user identifier.
 */
namespace Obsalin
{
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public string UserId { get; set; }
    }
}
