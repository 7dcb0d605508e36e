using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Wellazo.Exams.Dratetra
{
    /// <summary>
    /// A choice question's options, kept in the question's SourceAttach as UTF-8 XML:
    /// &lt;ChoiceItem&gt;&lt;Item Id="1"&gt;{\rtf1 ...}&lt;/Item&gt;...&lt;/ChoiceItem&gt;, where Id is the option's
    /// answer bit (1, 2, 4, 8) and the text its RTF.
    /// </summary>
    public class ChoiceItem
    {
        public IList<ChoiceOption> Items { get; private set; }

        public static ChoiceItem ParseFrom(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return new ChoiceItem
                {
                    Items = XDocument.Load(stream).Root.Elements("Item")
                        .Select(e => new ChoiceOption { Id = (int)e.Attribute("Id"), Content = e.Value }).ToList()
                };
            }
        }
    }

    public class ChoiceOption
    {
        public int Id { get; set; }
        public string Content { get; set; }
    }
}
