/*
 * Gathers per-program data once, from an assembly and the app config: product name and version
 * from assembly metadata, and the version and support addresses from appSettings, which read null
 * when the key is absent.
 */
namespace DllShare
{
    using System;
    using System.Configuration;
    using System.Reflection;

    /// <summary>
    /// プログラムごとの共有データ(製品名・バージョン・最新バージョン番号の公開アドレス)
    /// </summary>
    public class CShareData
    {
        public string ProductName;
        public Version Version;
        public string VersionWebAddress;

        public CShareData(Assembly App)
        {
            // Throws NullReferenceException when the assembly has no product attribute.
            ProductName = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(App, typeof(AssemblyProductAttribute))).Product;
            Version = App.GetName().Version;
            VersionWebAddress = ConfigurationManager.AppSettings["VersionWebAddress"];
        }

        /// <summary>
        /// サポートページのアドレス(config)
        /// </summary>
        public static string SupportWebAddress
        { get { return ConfigurationManager.AppSettings["SupportWebAddress"]; } }
    }
}
