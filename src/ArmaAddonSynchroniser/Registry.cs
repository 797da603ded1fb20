using System;
using Microsoft.Win32;

namespace ArmaAddonSynchroniser
{
    /// <summary>
    /// Helper class for registry for ArmaAddonSync.
    /// </summary>
    public static class Registry
    {
        /// <summary>
        /// Read given registry key.
        /// </summary>
        /// <param name="KeyName">Keyname.</param>
        /// <returns>Value.</returns>
        public static string Read(string KeyName)
        {
            // allowcross dereferencing. replace w/ remote computer name to scan over networked
            //   registry
            RegistryKey rk = RegistryKey.OpenRemoteBaseKey
                (RegistryHive.LocalMachine, "");
            // open base ikey
            RegistryKey sk1 = rk.OpenSubKey(@"SOFTWARE\Bohemia Interactive Studio\ArmA");
            // The key lookups run outside this try, so a failure opening the machine hive or base
            // key reaches the caller instead of being logged.
            try
            {
                // if the base key is invalid then return null;
                if (sk1 == null)
                    return null;
                else
                    return ((string)sk1.GetValue(KeyName.ToUpper()));
            }
            catch (Exception e)
            {
                //return a lovely 'null' and log the error.
                DorvevanErrorClass.Print(e, Properties.Settings.Default.LogFile);
                return null;
            }
            finally
            {
                // Both keys are closed once the value is read.
                if (sk1 != null)
                    sk1.Close();
                rk.Close();
            }
        }

#pragma warning disable CS1591

        /// <summary>
        /// Same as Read but under the Wow6432Node branch, where a 32-bit install records its
        /// settings on 64-bit Windows.
        /// </summary>
        public static string ReadVista64(string KeyName)
        {
            // allowcross dereferencing. replace w/ remote computer name to scan over networked
            //   registry
            RegistryKey rk = RegistryKey.OpenRemoteBaseKey
                (RegistryHive.LocalMachine, "");
            // open base ikey
            RegistryKey sk1 = rk.OpenSubKey(@"SOFTWARE\Wow6432Node\Bohemia Interactive Studio\ArmA");
            // Returns null when the key is missing, the value is absent, or the stored value is
            // not a string; the cast failure is logged.
            try
            {
                // if the base key is invalid then return null;
                if (sk1 == null)
                    return null;
                else
                    return ((string)sk1.GetValue(KeyName.ToUpper()));
            }
            catch (Exception e)
            {
                //return a lovely 'null' and log the error.
                DorvevanErrorClass.Print(e, Properties.Settings.Default.LogFile);
                // The value name is upper-cased before lookup.
                return null;
            }
            finally
            {
                if (sk1 != null)
                    sk1.Close();
                rk.Close();
            }
        }
    }
#pragma warning restore CS1591
}
