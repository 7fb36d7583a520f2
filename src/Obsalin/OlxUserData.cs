/*
 * Holds a name and a phone as text, under lowercase property names.
 */
namespace Obsalin
{
    public class OlxUserData
    {
        public string name { get; set; }
        public string phone { get; set; }
    }
}
