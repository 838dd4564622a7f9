using System.Configuration;
using System.Data.Common;

namespace FeroxCore
{
    public static class clsConnection
    {
        /// <summary>A new, closed connection for an App.config connectionStrings entry, made by its provider's factory.</summary>
        public static DbConnection Create(string Name)
        {
            var Setting = ConfigurationManager.ConnectionStrings[Name];
            var Con = DbProviderFactories.GetFactory(Setting.ProviderName).CreateConnection();
            Con.ConnectionString = Setting.ConnectionString;
            return Con;
        }
    }
}
