/*
 * Opens the per-user registry key Software\company\product, creating it when absent; CreateSubKey
 * returns the key writable.
 */
namespace DllShare
{
    using System.Windows.Forms;
    using Microsoft.Win32;

    public class CApp
    {
        /// <summary>
        /// いつものレジストリ(HKEY_CURRENT_USER\Software\会社名\製品名)、なければ作る
        /// </summary>
        public static RegistryKey GetRegistryKey_Init()
        { return Registry.CurrentUser.CreateSubKey(@"Software\" + Application.CompanyName + @"\" + Application.ProductName); }
    }
}
