using System;
using System.Linq;
using IniParser.Parser;
using IniParser.Model;
using System.IO;

namespace SplineCreator.Settings
{
    /// <summary>
    /// Ini settings module.
    /// Getting/setting application-own configuration.
    /// </summary>
    public static class Ini
    {
        /// <summary>
        /// Gets the INI parser with default .ini file located in config.ini.
        /// </summary>
        private static IniData Parser
        {
            // Reads config.ini from the current working directory on every access. Any read or
            // parse error gives null.
            get
            {
                try
                {
                    IniDataParser p = new IniDataParser();
                    IniData ini = p.Parse(File.ReadAllText("config.ini"));
                    return ini;
                }
                catch
                { return null; }
            }
        }
        /// <summary>
        /// Gets the config with the specified key from the "main"-section.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>Returns the currently saved value for this key. Returns empty string when there's an exception.</returns>
        public static string GetConfig(string key)
        {
            try
            {
                // A null parser or a missing section ends up in the catch, so callers see ""
                // rather than an exception.
                return Parser.Sections["main"][key];
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Sets the config into the Ini file.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public static void SetConfig(string key, string value)
        {
            try
            {
                // The file is re-read here so that keys changed outside this call survive the
                // rewrite.
                var parser = Parser;
                parser.Sections["main"].SetKeyData(new KeyData(key) { Value = value });
                // Every failure is swallowed silently, including a missing "main" section or a
                // config.ini that cannot be written.
                System.IO.File.WriteAllText("config.ini", parser.ToString());
            }
            catch (Exception)
            {
                
            }
        }
    }
}
