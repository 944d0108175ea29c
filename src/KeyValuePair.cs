namespace netplanner
{
    /// <summary>
    /// Eintrag einer ComboBox: m_objKey ist der Schlüssel (in DiscoverHosts der Index des
    /// Switches in der Host-Liste), angezeigt wird der Text.
    /// </summary>
    public class KeyValuePair
    {
        public object m_objKey;
        public string m_strText;

        public KeyValuePair(object key, string text)
        {
            m_objKey = key;
            m_strText = text;
        }

        public override string ToString()
        {
            return m_strText;
        }
    }
}
