/*
 * Checks for Windows Media Player by opening the SOFTWARE\Microsoft\MediaPlayer key under
 * HKEY_LOCAL_MACHINE. If the key is absent, it launches wmpfirefoxplugin.exe from the application
 * folder. Registry and launch errors are swallowed, so a failed check counts as not installed and
 * a failed launch goes unreported.
 */
using System;
using System.Windows.Forms;

namespace CYTELIO
{
    public class MediaPlayerChecker
    {
        public static void CheckMediaPlayerInstalled()
        {
            // 检查是否已安装Windows Media Player
            if (!IsWindowsMediaPlayerInstalled())
            {
                InstallWindowsMediaPlayerPlugin();
            }
        }

        public static bool IsWindowsMediaPlayerInstalled()
        {
            try
            {
                // A key that opens counts as installed. A missing key returns null and falls
                // through to false.
                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\MediaPlayer");
                if (registryKey != null)
                {
                    registryKey.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        public static void InstallWindowsMediaPlayerPlugin()
        {
            try
            {

                // Process.Start returns without waiting for the installer to finish.
                System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"wmpfirefoxplugin.exe");
            }
            catch (Exception ex)
            {
            }
        }
    }
}
