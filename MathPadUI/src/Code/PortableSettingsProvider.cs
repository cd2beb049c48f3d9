using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MathPadUI
{
    /// <summary>
    /// Keeps settings in one file beside the program instead of the user's profile, so the program
    /// stays portable. Each settings group is an element named after its class, holding one element
    /// per stored value; a value that is not stored reads as its default.
    /// </summary>
    public class PortableSettingsProvider : SettingsProvider, IApplicationSettingsProvider
    {
        public const string SettingsFileName = "portable.settings";

        public static string SettingsFilePath => Path.Combine(AppContext.BaseDirectory, SettingsFileName);

        public PortableSettingsProvider()
        {
            Initialize(nameof(PortableSettingsProvider), new NameValueCollection());
        }

        public override string ApplicationName { get => AppDomain.CurrentDomain.FriendlyName; set { } }

        /// <summary>
        /// Points every setting of each group at this provider and reads the stored values.
        /// </summary>
        public static void ApplyProvider(ApplicationSettingsBase[] settingsList)
        {
            foreach (ApplicationSettingsBase settings in settingsList)
            {
                var provider = new PortableSettingsProvider();
                settings.Providers.Add(provider);
                foreach (SettingsProperty property in settings.Properties)
                {
                    property.Provider = provider;
                }
                settings.Reload();
            }
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
        {
            XElement group = Load().Root.Element(GroupName(context));
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in collection)
            {
                var value = new SettingsPropertyValue(property);
                XElement stored = group?.Element(property.Name);
                if (stored != null)
                {
                    value.SerializedValue = stored.Value;
                }
                value.IsDirty = false;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
        {
            XDocument document = Load();
            XElement group = document.Root.Element(GroupName(context));
            if (group == null)
            {
                group = new XElement(GroupName(context));
                document.Root.Add(group);
            }
            foreach (SettingsPropertyValue value in collection)
            {
                // A value never read or set has nothing serialized and keeps what is stored.
                if (value.SerializedValue != null)
                    group.SetElementValue(value.Name, value.SerializedValue.ToString());
            }
            document.Save(SettingsFilePath);
        }

        /// <summary>
        /// Drops the stored values of the group, so each reads as its default again.
        /// </summary>
        public void Reset(SettingsContext context)
        {
            XDocument document = Load();
            document.Root.Element(GroupName(context))?.Remove();
            document.Save(SettingsFilePath);
        }

        public SettingsPropertyValue GetPreviousVersion(SettingsContext context, SettingsProperty property)
        {
            return GetPropertyValues(context, new SettingsPropertyCollection { property }).Cast<SettingsPropertyValue>().First();
        }

        public void Upgrade(SettingsContext context, SettingsPropertyCollection properties)
        {
        }

        private static string GroupName(SettingsContext context)
        {
            return ((string)context["GroupName"]).Replace('+', '.');
        }

        private static XDocument Load()
        {
            return File.Exists(SettingsFilePath) ? XDocument.Load(SettingsFilePath) : new XDocument(new XElement("settings"));
        }
    }
}
