/*
 * Serializable data passed between the host and notification plugins. A Message ties a Channel and
 * a User to a MessageBody, which nests Sections of Segments; each segment can hold text, a File or
 * a link. ReceivedMessages bundles messages with exception strings. User and Channel are filled
 * once through their constructors and have private setters, while the other types are open
 * property bags.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;


namespace Flow.Plugin.NotificationServer
{
    [Serializable]
    public class InstanceProperties
    {
        #region Properties

        public string Instance { get; set; }
        public string InstanceID { get; set; }
        public string LicenseKey { get; set; }
        public string LicensePart { get; set; }
        public DateTime CreateDate { get; set; }
        /// <summary>
        /// Nullable, so an instance can be represented with no maintenance expiry.
        /// </summary>
        public DateTime? MaintenanceExpiry { get; set; }

        #endregion
    }

    [Serializable]
    public class User
    {
        #region Constructors

        /// <summary>
        /// Keeps the caller's dictionary reference as given: the read-only wrapper stops users of
        /// Properties from changing it, but whoever holds the underlying dictionary still can.
        /// </summary>
        public User(int UserID, string Name, ReadOnlyDictionary<string, string> Properties)
        {
            this.UserID = UserID;
            this.Name = Name;
            this.Properties = Properties;
        }
        #endregion

        #region Properties

        public int UserID { get; private set; }
        public string Name { get; private set; }
        public ReadOnlyDictionary<string, string> Properties { get; private set; }

        #endregion
    }

    [Serializable]
    public class Channel
    {
        #region Constructors

        /// <summary>
        /// Users is likewise the caller's collection reference; DisplayOrder is only stored, and
        /// nothing here sorts by it.
        /// </summary>
        public Channel(int ChannelID, string Name, string Description, int DisplayOrder, ReadOnlyCollection<User> Users)
        {
            this.ChannelID = ChannelID;
            this.Name = Name;
            this.Description = Description;
            this.Users = Users;
            this.DisplayOrder = DisplayOrder;
        }
        #endregion

        #region Properties

        public int ChannelID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public int DisplayOrder { get; private set; }
        public ReadOnlyCollection<User> Users { get; private set; }

        #endregion
    }

    [Serializable]
    public class File
    {
        #region Properties

        public string FileName { get; set; }
        public string MimeType { get; set; }
        /// <summary>
        /// Size is stored apart from Data, so nothing here keeps it equal to Data.Length.
        /// </summary>
        public int Size { get; set; }
        public byte[] Data { get; set; }

        #endregion
    }

    [Serializable]
    public class Segment
    {
        #region Properties

        public string Text { get; set; }
        public File File { get; set; }
        public string Link { get; set; }

        #endregion
    }

    [Serializable]
    public class Section
    {
        #region Properties

        public string Heading { get; set; }
        public IEnumerable<Segment> Segments { get; set; }

        #endregion
    }

    [Serializable]
    public class MessageBody
    {
        #region Properties

        public string Subject { get; set; }
        public IEnumerable<Section> Sections { get; set; }

        #endregion
    }

    [Serializable]
    public class Message
    {
        #region Properties

        /// <summary>
        /// MessageID and SentDateTime are nullable, so a message can be represented without an
        /// identifier or a send time.
        /// </summary>
        public Nullable<long> MessageID { get; set; }
        public Channel Channel { get; set; }
        public User User { get; set; }
        public DateTime TriggerDateTime { get; set; }
        public DateTime? SentDateTime { get; set; }
        public int Version { get; set; }
        public MessageBody Body { get; set; }
        #endregion
    }

    [Serializable]
    public class ReceivedMessages
    {
        #region Properties

        /// <summary>
        /// Both lists stay null until a caller assigns them, since no constructor initialises them.
        /// </summary>
        public List<Message> Messages { get; set; }
        public List<string> Exceptions { get; set; }

        #endregion
    }
}
