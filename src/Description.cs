/*
 * Holds the name and the key and value captions for one set of data shown on a chart; each can be
 * changed after construction.
 */
namespace SpectrumViewerSpace
{
    /// <summary>
    /// Описание отображаемых на графике данных
    /// </summary>
    public class Description
    {
        private string name;
        private string keyCaption;
        private string valueCaption;

        /// <summary>
        /// Stores the three strings as given, with no null checks.
        /// </summary>
        public Description(string name, string keyCaption, string valueCaption)
        {
            this.name = name;
            this.keyCaption = keyCaption;
            this.valueCaption = valueCaption;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string KeyCaption
        {
            get { return keyCaption; }
            set { keyCaption = value; }
        }

        public string ValueCaption
        {
            get { return valueCaption; }
            set { valueCaption = value; }
        }
    }
}
