/*
 * One collected contact: identifier, name, phone and page address, all as text.
 */
namespace Obsalin
{
    public class Lead
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }
}
