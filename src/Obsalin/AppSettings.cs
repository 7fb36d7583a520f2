/*
 * Holds the app's options as a mutable settings object. The constructor fills in defaults for the
 * credentials, phone formatting and filtering, three paired minimum/maximum interval values, and
 * the base and filter URLs.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public bool IsSaveOnlyHasPhone { get; set; }
        /// <summary>
        /// Each Interval*Min/Max pair defaults to 1 and 5, and nothing here checks that a minimum
        /// stays at or below its maximum.
        /// </summary>
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }
        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }
        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }
        public string FilterUrls { get; set; }
        public string BaseUrl { get; set; }

        public AppSettings()
        {
            // Credentials start as empty strings rather than null.
            Username = "";
            Password = "";

            // These defaults, like FilterUrls, are the strings Module1.SERT returns for the given
            // literal and number.
            PhoneFormat = Module1.SERT("☟☢☷☺☯♶♾♽♥♯♿", 242361942);
            FilterPhoneInitial = Module1.SERT("ဇဏဍ", 2025984052);

            IsSaveOnlyHasPhone = false;

            IntervalListMin = 1;
            IntervalListMax = 5;

            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;

            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            BaseUrl = "https://www.secondamano.it";
            FilterUrls = Module1.SERT("ྲཱྀུཹ༺ེས༹\u0F70ཱུའཱུ༺ཱེའཨཷསཽའཱཻ༺ཷཻཹཨ\u0F70ཻཡྲྀླཱྀཷླྀཽཷཿ༺ཱེའཨཱིུཷཱྲྀཻཻཿ༺ཱེའཨིཷཱཱིུ༹ཤཽ༺ཱཬཤཱཱཻེུ༺ཷཻཹཨཱཱིཻཻིླཱཱཱྀེུུ༹ླྀ\u0F6Dའཽཷཧ༺ཷཻཹཨཱཱིཻཻིླཱཱྀུ\u0F70ཧཱསརཽཷཱཧ༺ཷཻཹཨཱཱིཻཻིླཱྀཧ\u0F6Dེ\u0F70ཽཷཱུའཽཻེ༺ཷཻཹཨཱཱིཻཻིླཱྀཡཧཱསཷཻེའཱེའ༺ཷཻཹཨཱིཧའཱུའཽཷ༺ཷཻཹཨཹཱིཽ\u0F70༺ཷཻཹཨའཽཿའཻཿ༺ཷཻཹཨའསཱུཷཿཱཽེི༺ཝེཧའཱཱིུསཱུཹ༹ཧའ༺ཷཻཹཨལ\u0F6Eསཿའ༺ཷཻཹ", 1309282068);
        }
    }
}
