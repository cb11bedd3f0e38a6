/*
 * XmlSerializer model for a package. The root carries name, version and component details as
 * attributes and holds a tree of Folder elements that can nest further folders and files. File
 * elements carry name/value Property children and binary Content. Arrays marked XmlElement appear
 * as repeated child elements with no wrapper.
 */
using System;
using System.Xml.Serialization;
namespace Flow.Data
{
    public class FlowPackage
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public ComponentType ComponentType { get; set; }
        [XmlAttribute]
        public string ComponentName { get; set; }

        [XmlElement(ElementName = "Folder")]
        public Folder[] Folders { get; set; }
        [XmlElement(ElementName = "File")]
        public File[] Files { get; set; }
    }

    public class Folder
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement(ElementName = "Folder")]
        public Folder[] Folders { get; set; }
        [XmlElement(ElementName = "File")]
        public File[] Files { get; set; }
    }

    public class File
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement(ElementName = "Property")]
        public FileProperty[] Properties { get; set; }

        /// <summary>
        /// XmlSerializer writes and reads a byte array as base64 text.
        /// </summary>
        [XmlElement]
        public byte[] Content { get; set; }
    }

    public class FileProperty
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Value { get; set; }
    }
}
