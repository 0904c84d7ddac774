using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;
using System.Xml.Linq;
using PublisherTuner.ViewModel;

namespace PublisherTuner
{
    /// <summary>
    /// One setting of the Publisher config: its XML name, the name shown to the user, and a typed
    /// Value read from and written back to the setting's value element (through the converter,
    /// when one is given). The element belongs to the loaded document, so saving the document
    /// saves the value.
    /// </summary>
    internal class PublisherConfigProperty<T> : AdvancedNotifier
    {
        public static readonly PropertyChangedEventArgs ValueArgs = createArgs<PublisherConfigProperty<T>>(i => i.Value);

        private readonly XElement m_XmlTarget;
        private readonly IValueConverter m_ValueConverter;

        public PublisherConfigProperty(string xmlName, string propertyName, XElement xmlTarget, IValueConverter valueConverter = null)
        {
            XmlName = xmlName;
            PropertyName = propertyName;
            m_XmlTarget = xmlTarget;
            m_ValueConverter = valueConverter;
        }

        public string XmlName { get; private set; }
        public string PropertyName { get; private set; }

        public T Value
        {
            get
            {
                if (m_ValueConverter != null)
                    return (T)m_ValueConverter.Convert(m_XmlTarget.Value, typeof(T), null, CultureInfo.InvariantCulture);
                return (T)Convert.ChangeType(m_XmlTarget.Value, typeof(T), CultureInfo.InvariantCulture);
            }
            set
            {
                var stored = m_ValueConverter != null
                    ? m_ValueConverter.ConvertBack(value, typeof(string), null, CultureInfo.InvariantCulture)
                    : value;
                m_XmlTarget.Value = Convert.ToString(stored, CultureInfo.InvariantCulture);
                RaisePropertyChanged(ValueArgs);
            }
        }
    }
}
