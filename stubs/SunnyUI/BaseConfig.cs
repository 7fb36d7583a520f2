// Stand-in for Sunny.UI's config classes, which no registry here serves: only what this project calls.
namespace Sunny.UI
{
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        public static readonly TConfig Current = Create();

        private static TConfig Create()
        {
            var config = new TConfig();
            config.SetDefault();
            return config;
        }

        public virtual void SetDefault()
        {
        }
    }

    public class IniConfig<TConfig> : BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
    }
}
