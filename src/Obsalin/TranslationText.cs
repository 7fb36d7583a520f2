/*
 * Config class, built on Sunny.UI IniConfig, holding the Start and Stop labels; SetDefault fills
 * in English defaults.
 */
using Sunny.UI;

namespace Obsalin
{
    public class TranslationText : IniConfig<TranslationText>
    {
        public string Start { get; set; }
        public string Stop { get; set; }

        public override void SetDefault()
        {
            Start = "Start";
            Stop = "Stop";
        }
    }
}
