/*
 * Plain data holder naming one account by a text code and a number.
 */
namespace Obsalin
{
    public class Account
    {
        public string Code { get; set; }
        public int Id { get; set; }
    }
}
