/* Stand-in for the bot host: settings saved as JSON files, and the log. */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;

namespace ff14bot.Helpers
{
    public class JsonSettings
    {
        public static string CharacterSettingsDirectory { get; set; } = Path.Combine(Environment.CurrentDirectory, "Settings");
        // Applies each property's [DefaultValue], then what the file at path holds, when it exists.
        protected JsonSettings(string path)
        {
            FilePath = path;
            foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var attribute = property.GetCustomAttribute<DefaultValueAttribute>();
                if (attribute == null || !property.CanWrite)
                {
                    continue;
                }

                var value = attribute.Value;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(this, value == null || type.IsEnum ? value : Convert.ChangeType(value, type));
            }

            if (File.Exists(path))
            {
                JsonConvert.PopulateObject(File.ReadAllText(path), this);
            }
        }

        [JsonIgnore]
        public string FilePath { get; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(this, Formatting.Indented));
        }
    }

    public static class Logging
    {
        /// <summary>
        /// Prints to the console, whereas the host's Logging.Write goes to its own log.
        /// </summary>
        public static void Write(string format, params object[] args)
        {
            Console.WriteLine(args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
